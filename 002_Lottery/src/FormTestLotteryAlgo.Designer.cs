namespace Lottery
{
    partial class FormTestLotteryAlgo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTestLotteryAlgo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dGridTestResult = new System.Windows.Forms.DataGridView();
            this.peopleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winProb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTestRounds = new System.Windows.Forms.TextBox();
            this.btnSortInc = new System.Windows.Forms.Button();
            this.btnSortDesc = new System.Windows.Forms.Button();
            this.btnTestOk = new System.Windows.Forms.Button();
            this.lblTestStat = new System.Windows.Forms.Label();
            this.panHead = new System.Windows.Forms.Panel();
            this.linkLblOk = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dGridTestResult)).BeginInit();
            this.panHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // dGridTestResult
            // 
            this.dGridTestResult.AccessibleDescription = null;
            this.dGridTestResult.AccessibleName = null;
            resources.ApplyResources(this.dGridTestResult, "dGridTestResult");
            this.dGridTestResult.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridTestResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGridTestResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridTestResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.peopleId,
            this.winTimes,
            this.winProb});
            this.dGridTestResult.Font = null;
            this.dGridTestResult.Name = "dGridTestResult";
            this.dGridTestResult.RowHeadersVisible = false;
            this.dGridTestResult.RowTemplate.Height = 23;
            // 
            // peopleId
            // 
            this.peopleId.DataPropertyName = "peopleId";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.peopleId.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.peopleId, "peopleId");
            this.peopleId.Name = "peopleId";
            // 
            // winTimes
            // 
            this.winTimes.DataPropertyName = "winTimes";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.winTimes.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.winTimes, "winTimes");
            this.winTimes.Name = "winTimes";
            // 
            // winProb
            // 
            this.winProb.DataPropertyName = "winProb";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.winProb.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.winProb, "winProb");
            this.winProb.Name = "winProb";
            // 
            // txtTestRounds
            // 
            this.txtTestRounds.AccessibleDescription = null;
            this.txtTestRounds.AccessibleName = null;
            resources.ApplyResources(this.txtTestRounds, "txtTestRounds");
            this.txtTestRounds.BackgroundImage = null;
            this.txtTestRounds.Font = null;
            this.txtTestRounds.Name = "txtTestRounds";
            this.txtTestRounds.Click += new System.EventHandler(this.txtTestRounds_Click);
            this.txtTestRounds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTestRounds_KeyDown);
            // 
            // btnSortInc
            // 
            this.btnSortInc.AccessibleDescription = null;
            this.btnSortInc.AccessibleName = null;
            resources.ApplyResources(this.btnSortInc, "btnSortInc");
            this.btnSortInc.BackgroundImage = null;
            this.btnSortInc.Font = null;
            this.btnSortInc.Name = "btnSortInc";
            this.btnSortInc.Click += new System.EventHandler(this.btnSortInc_Click);
            // 
            // btnSortDesc
            // 
            this.btnSortDesc.AccessibleDescription = null;
            this.btnSortDesc.AccessibleName = null;
            resources.ApplyResources(this.btnSortDesc, "btnSortDesc");
            this.btnSortDesc.BackgroundImage = null;
            this.btnSortDesc.Font = null;
            this.btnSortDesc.Name = "btnSortDesc";
            this.btnSortDesc.Click += new System.EventHandler(this.btnSortDesc_Click);
            // 
            // btnTestOk
            // 
            this.btnTestOk.AccessibleDescription = null;
            this.btnTestOk.AccessibleName = null;
            resources.ApplyResources(this.btnTestOk, "btnTestOk");
            this.btnTestOk.BackgroundImage = null;
            this.btnTestOk.Font = null;
            this.btnTestOk.Name = "btnTestOk";
            this.btnTestOk.Click += new System.EventHandler(this.btnTestOk_Click);
            // 
            // lblTestStat
            // 
            this.lblTestStat.AccessibleDescription = null;
            this.lblTestStat.AccessibleName = null;
            resources.ApplyResources(this.lblTestStat, "lblTestStat");
            this.lblTestStat.BackColor = System.Drawing.Color.Transparent;
            this.lblTestStat.ForeColor = System.Drawing.Color.Black;
            this.lblTestStat.Name = "lblTestStat";
            // 
            // panHead
            // 
            this.panHead.AccessibleDescription = null;
            this.panHead.AccessibleName = null;
            resources.ApplyResources(this.panHead, "panHead");
            this.panHead.BackColor = System.Drawing.Color.SteelBlue;
            this.panHead.BackgroundImage = null;
            this.panHead.Controls.Add(this.linkLblOk);
            this.panHead.Controls.Add(this.lblTitle);
            this.panHead.Controls.Add(this.pictureBox6);
            this.panHead.Font = null;
            this.panHead.Name = "panHead";
            // 
            // linkLblOk
            // 
            this.linkLblOk.AccessibleDescription = null;
            this.linkLblOk.AccessibleName = null;
            resources.ApplyResources(this.linkLblOk, "linkLblOk");
            this.linkLblOk.BackColor = System.Drawing.Color.Transparent;
            this.linkLblOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblOk.LinkColor = System.Drawing.Color.White;
            this.linkLblOk.Name = "linkLblOk";
            this.linkLblOk.TabStop = true;
            this.linkLblOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblOk_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // FormTestLotteryAlgo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panHead);
            this.Controls.Add(this.lblTestStat);
            this.Controls.Add(this.dGridTestResult);
            this.Controls.Add(this.txtTestRounds);
            this.Controls.Add(this.btnSortInc);
            this.Controls.Add(this.btnSortDesc);
            this.Controls.Add(this.btnTestOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormTestLotteryAlgo";
            ((System.ComponentModel.ISupportInitialize)(this.dGridTestResult)).EndInit();
            this.panHead.ResumeLayout(false);
            this.panHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dGridTestResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn peopleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn winTimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn winProb;
        private System.Windows.Forms.TextBox txtTestRounds;
        private System.Windows.Forms.Button btnSortInc;
        private System.Windows.Forms.Button btnSortDesc;
        private System.Windows.Forms.Button btnTestOk;
        private System.Windows.Forms.Label lblTestStat;
        private System.Windows.Forms.Panel panHead;
        private System.Windows.Forms.LinkLabel linkLblOk;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox6;
    }
}
