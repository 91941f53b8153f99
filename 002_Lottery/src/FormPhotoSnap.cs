/*
 * Registers lottery participants with a webcam: a live preview is drawn on panPreview, and a snap
 * checks the typed ID and name, writes a bitmap named after the ID into the photo directory,
 * inserts the user row and puts a thumbnail row at the top of the grid. _cameraRecording switches
 * the snap button between capturing and restarting the preview. The grid is rebuilt by
 * updateDataGrid from the users table and the files in the photo directory, one page at a time,
 * starting at the _currStartPage row offset. Deleting a row removes its photo file, its user row
 * and any matching redList.xml entry. Closing the form rebuilds the main form's lottery arrays if
 * anything was added or deleted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text;
using Microsoft.VisualBasic;
using System.Management;

namespace Lottery
{
    /// <summary>
    /// register user
    /// </summary>
    public class FormPhotoSnap : System.Windows.Forms.Form
    {

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panPreview;
        private System.Windows.Forms.Button btnSnap;
        private System.Windows.Forms.ComboBox cbxCameraResolution;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The camera bound to the preview panel; a new instance replaces it each time the preview
        /// restarts.
        /// </summary>
        private WebCamera _currCamera;
        /// <summary>
        /// True while the live preview runs and a snap captures; false after a capture, when the
        /// next click restarts the preview instead.
        /// </summary>
        private bool _cameraRecording = true;
        /// <summary>
        /// Photo folder as a full path; file names are appended to it with no separator added, so
        /// the configured value must end with one (for example "C:\photos\" + "000042" + ".bmp").
        /// </summary>
        private string _currPhotoDir;
        /// <summary>
        /// A zero-based row offset into the ID-sorted user list, not a page number; it moves in
        /// steps of _rowsPerPage.
        /// </summary>
        private int _currStartPage;
        private System.Windows.Forms.Panel panHead;
        private System.Windows.Forms.LinkLabel linkLblOk;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.DataGridView dGridPhotoesList;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbxAutoGenerateID;
        private int _currMaxID = 1;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Panel panBack;

        private int _rowsPerPage = 10;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private FormMain _currMainForm;

        /// <summary>
        /// Set by any add or delete; the OK link rebuilds the main form's lottery state only when
        /// it is true.
        /// </summary>
        private bool _photoesChanged;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewImageColumn photo;
        private System.Windows.Forms.DataGridViewLinkColumn btnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn photoName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid column order id, name, photo, btnDel, photoName matters: the delete handler
        /// recognises the link column by index 3, and the DataPropertyNames must match the columns
        /// that updateDataGrid and snapPhoto fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhotoSnap));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panPreview = new System.Windows.Forms.Panel();
            this.btnSnap = new System.Windows.Forms.Button();
            this.cbxCameraResolution = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panHead = new System.Windows.Forms.Panel();
            this.linkLblOk = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.dGridPhotoesList = new System.Windows.Forms.DataGridView();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxAutoGenerateID = new System.Windows.Forms.CheckBox();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.panBack = new System.Windows.Forms.Panel();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.photo = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnDel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.photoName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridPhotoesList)).BeginInit();
            this.SuspendLayout();
            // 
            // panPreview
            // 
            this.panPreview.AccessibleDescription = null;
            this.panPreview.AccessibleName = null;
            resources.ApplyResources(this.panPreview, "panPreview");
            this.panPreview.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panPreview.BackgroundImage = null;
            this.panPreview.Font = null;
            this.panPreview.Name = "panPreview";
            // 
            // btnSnap
            // 
            this.btnSnap.AccessibleDescription = null;
            this.btnSnap.AccessibleName = null;
            resources.ApplyResources(this.btnSnap, "btnSnap");
            this.btnSnap.BackgroundImage = null;
            this.btnSnap.Font = null;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.UseVisualStyleBackColor = true;
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // cbxCameraResolution
            // 
            this.cbxCameraResolution.AccessibleDescription = null;
            this.cbxCameraResolution.AccessibleName = null;
            resources.ApplyResources(this.cbxCameraResolution, "cbxCameraResolution");
            this.cbxCameraResolution.BackgroundImage = null;
            this.cbxCameraResolution.Font = null;
            this.cbxCameraResolution.FormattingEnabled = true;
            this.cbxCameraResolution.Items.AddRange(new object[] {
            resources.GetString("cbxCameraResolution.Items"),
            resources.GetString("cbxCameraResolution.Items1")});
            this.cbxCameraResolution.Name = "cbxCameraResolution";
            this.cbxCameraResolution.SelectedIndexChanged += new System.EventHandler(this.cbxCameraResolution_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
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
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtID
            // 
            this.txtID.AccessibleDescription = null;
            this.txtID.AccessibleName = null;
            resources.ApplyResources(this.txtID, "txtID");
            this.txtID.BackgroundImage = null;
            this.txtID.Font = null;
            this.txtID.Name = "txtID";
            // 
            // dGridPhotoesList
            // 
            this.dGridPhotoesList.AccessibleDescription = null;
            this.dGridPhotoesList.AccessibleName = null;
            this.dGridPhotoesList.AllowUserToAddRows = false;
            this.dGridPhotoesList.AllowUserToDeleteRows = false;
            this.dGridPhotoesList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dGridPhotoesList, "dGridPhotoesList");
            this.dGridPhotoesList.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridPhotoesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGridPhotoesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridPhotoesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.name,
            this.photo,
            this.btnDel,
            this.photoName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridPhotoesList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGridPhotoesList.Font = null;
            this.dGridPhotoesList.Name = "dGridPhotoesList";
            this.dGridPhotoesList.ReadOnly = true;
            this.dGridPhotoesList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dGridPhotoesList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGridPhotoesList.RowTemplate.Height = 47;
            this.dGridPhotoesList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridPhotoesList_CellContentClick);
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.Name = "txtName";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // cbxAutoGenerateID
            // 
            this.cbxAutoGenerateID.AccessibleDescription = null;
            this.cbxAutoGenerateID.AccessibleName = null;
            resources.ApplyResources(this.cbxAutoGenerateID, "cbxAutoGenerateID");
            this.cbxAutoGenerateID.BackgroundImage = null;
            this.cbxAutoGenerateID.Font = null;
            this.cbxAutoGenerateID.Name = "cbxAutoGenerateID";
            this.cbxAutoGenerateID.UseVisualStyleBackColor = true;
            this.cbxAutoGenerateID.CheckedChanged += new System.EventHandler(this.cbxAutoGenerateID_CheckedChanged);
            // 
            // btnLastPage
            // 
            this.btnLastPage.AccessibleDescription = null;
            this.btnLastPage.AccessibleName = null;
            resources.ApplyResources(this.btnLastPage, "btnLastPage");
            this.btnLastPage.BackgroundImage = null;
            this.btnLastPage.Font = null;
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.AccessibleDescription = null;
            this.btnNextPage.AccessibleName = null;
            resources.ApplyResources(this.btnNextPage, "btnNextPage");
            this.btnNextPage.BackgroundImage = null;
            this.btnNextPage.Font = null;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // panBack
            // 
            this.panBack.AccessibleDescription = null;
            this.panBack.AccessibleName = null;
            resources.ApplyResources(this.panBack, "panBack");
            this.panBack.BackColor = System.Drawing.Color.DimGray;
            this.panBack.BackgroundImage = null;
            this.panBack.Font = null;
            this.panBack.Name = "panBack";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            resources.ApplyResources(this.id, "id");
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // photo
            // 
            this.photo.DataPropertyName = "photo";
            resources.ApplyResources(this.photo, "photo");
            this.photo.Name = "photo";
            this.photo.ReadOnly = true;
            this.photo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.photo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnDel
            // 
            this.btnDel.DataPropertyName = "btnDel";
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.ReadOnly = true;
            // 
            // photoName
            // 
            this.photoName.DataPropertyName = "photoName";
            resources.ApplyResources(this.photoName, "photoName");
            this.photoName.Name = "photoName";
            this.photoName.ReadOnly = true;
            // 
            // FormPhotoSnap
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panPreview);
            this.Controls.Add(this.panBack);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnLastPage);
            this.Controls.Add(this.cbxAutoGenerateID);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dGridPhotoesList);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panHead);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSnap);
            this.Controls.Add(this.cbxCameraResolution);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormPhotoSnap";
            this.Load += new System.EventHandler(this.FormPhotoSnap_Load);
            this.panHead.ResumeLayout(false);
            this.panHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridPhotoesList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormPhotoSnap(FormMain mainForm)
        {
            InitializeComponent();
            // Kept so that closing and deleting can reset the main form's arrays and photo cache.
            _currMainForm = mainForm;
        }
        private void FormPhotoSnap_Load(object sender, System.EventArgs e)
        {
            _currCamera = new WebCamera(panPreview.Handle, panPreview.Width, panPreview.Height, 0, 0);//preview webcame then
            if (_currCamera == null)
            {
                MessageBox.Show(Properties.Resources.mbxNoCammeraDetected);
                btnSnap.Enabled = false;
            }
            if (!_currCamera.StartWebCam())
            {
                MessageBox.Show(Properties.Resources.mbxNoCammeraDetected);
                btnSnap.Enabled = false;
            }
            // 640x480 is the size used for combo index 0 and for no selection (-1) elsewhere in
            // this form.
            _currCamera.SetCameraFormat(640, 480);            //640x480

            DataSet currDataSet = new DataSet();
            // Settings.xml is loaded from a path relative to the working directory; photoDir comes
            // from the first row of the first table.
            currDataSet.ReadXml("../../Settings.xml");
            _currPhotoDir = Path.GetFullPath(currDataSet.Tables[0].Rows[0]["photoDir"].ToString());
            // Needs _currPhotoDir, so it must run after the settings are read.
            updateDataGrid();
        }

        private void btnSnap_Click(object sender, System.EventArgs e)
        {
            // When the preview is live, the click validates the input and captures; otherwise it
            // restarts the preview for the next person.
            if (_cameraRecording)
            {
                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                // Checks run in this order: empty ID, then duplicate ID, then empty name; any
                // failure returns before the camera or the database is touched.
                if (txtID.Text.ToString() == "")
                {
                    MessageBox.Show(Properties.Resources.mbxEmptyUserID);
                    return;
                }
                // The "?" placeholder is bound by position to the single parameter added on the
                // next line.
                string sqlStr = "Select [id] from [users] where [id]=?";
                DbCommand idCommand = db.GetSqlStringCommand(sqlStr);
                db.AddInParameter(idCommand, "id", DbType.String, txtID.Text.ToString());
                if (db.ExecuteDataSet(idCommand).Tables[0].Rows.Count != 0)
                {
                    MessageBox.Show(Properties.Resources.mbxDuplicateUserID);
                    return;
                }
                if (txtName.Text.ToString() == "")
                {
                    MessageBox.Show(Properties.Resources.mbxEmptyUserName);
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../Settings.xml");
                // The regCode text from Settings.xml is the input to the machine-code check that
                // follows.
                string prdCode = xmlDoc.SelectSingleNode("//settings/regCode/text()").Value.ToString();
                string publicKey = "AQAB";
                string modulus = "nRjw61F6ef6HX/TRI7ueIyercC2uPfFobC9dK+pAcIP/frOt4hnhAqYgXrdKvoApqzG2enZir0W2LzJ/e2XvWDkdOFUWcDpONCSFMO+4Uw5ou1P4/p9H00eiz6CNsv2bZMFEkqmjjt5WGnHfdIIdj92E0VQgnzmsoN9iooziVw4UZ7GXHhrx0pLBTGAfbnhj5KLBfa2xHU4arzG5VXF8l1vB8k9Hx3ZhnrZsYiUE2P/20G+iLLP6mzvMPv75nwxGJlEYK43lOiTqbEzKmGtACAVib/c/ipbYmjK/nFZkNRcdgxQ87Tn+KuOn/WM8bzF3uqDETiDaAMwGKXVU7RQCqQ==";

                // Machine identifier from FS_GetMcieoe, passed through the main form's bsDPEncr so
                // it can be compared with the value derived from regCode.
                string machineId = _currMainForm.bsDPEncr(new FS_GetMcieoe().getMcieoe());
                string machineIdSet = "";
                try
                {
                    string decPrdCode = "";
                    // The first two characters, swapped, are read as a hex length; for example
                    // "A0" becomes "0A", which is 10, and any value below 2 is raised to 2.
                    decPrdCode = prdCode.Substring(1, 1) + prdCode.Substring(0, 1);
                    ushort codeLen = Convert.ToUInt16(decPrdCode, 16);
                    if (codeLen < 2)
                    {
                        codeLen = 2;
                    }
                    // Takes 32 characters at that offset as the key and rejoins the text before
                    // and after them.
                    string prdKey = prdCode.Substring(codeLen, 32);
                    prdCode = prdCode.Substring(0, codeLen) + prdCode.Substring(codeLen + 32, prdCode.Length - codeLen - 32);

                    // Builds 255 more hex pairs: each pair at position 2i is read with its two
                    // characters swapped and XORed with one of the 8 key bytes chosen by i % 8.
                    // Uri.HexEscape returns "%XX", and Substring(1, 2) drops the "%".
                    for (int i = 1; i < 256; i++)
                    {
                        // Reaches character 511 when i is 255, so a shorter code throws here and
                        // ends up in the catch below.
                        UInt16 decOut = Convert.ToUInt16(prdCode.Substring(i * 2 + 1, 1) + prdCode.Substring(i * 2, 1), 16);
                        UInt16 decKey = Convert.ToUInt16(prdKey.Substring((i % 8) * 2, 2), 16);
                        decPrdCode += Uri.HexEscape(Convert.ToChar(decOut ^ decKey)).ToString().Substring(1, 2);
                    }
                    //decrpted machine cord
                    byte[] bytesModulus = Convert.FromBase64String(modulus);
                    // Exponent and modulus are decoded from base64 into the BigInteger type used
                    // by the main form's encSat.
                    byte[] bytesPublicKey = Convert.FromBase64String(publicKey);
                    BigInteger m = new BigInteger(bytesModulus);
                    BigInteger e1 = new BigInteger(bytesPublicKey);
                    // The encSat result goes through the same bsDPEncr as machineId, so the two
                    // strings can be compared directly.
                    machineIdSet = _currMainForm.bsDPEncr(_currMainForm.encSat(decPrdCode, e1, m));
                }
                catch
                {
                    // Any parse or length error leaves the derived value empty.
                    machineIdSet = "";
                }
                // On a mismatch, registration is capped: once the user count reaches the number
                // from FormReg.decryptPwd, a tip is shown and nothing is captured.
                if (machineId != machineIdSet)
                {
                    sqlStr = "Select count(*) from [users]";
                    if (Convert.ToInt32(db.ExecuteDataSet(CommandType.Text, sqlStr).Tables[0].Rows[0][0]) >= Convert.ToInt32(FormReg.decryptPwd("")))
                    {
                        FormMain.showTips("uGegUpPeo", 0);
                        return;
                    }
                }
                // All checks passed; capture, insert and grid update happen in snapPhoto.
                snapPhoto(db);
            }
            else
            {
                btnSnap.Text = Properties.Resources.tipCameraStateSnap;
                // snapPhoto disposed the old panel and closed the camera, so a new camera is bound
                // to the new panel's handle.
                _currCamera = new WebCamera(panPreview.Handle, panPreview.Width, panPreview.Height, 0, 0);//preview webcame then
                _currCamera.StartWebCam();
                // Index 0 or no selection means 640x480; any other index means 352x288.
                if (cbxCameraResolution.SelectedIndex == 0 || cbxCameraResolution.SelectedIndex == -1)
                {
                    _currCamera.SetCameraFormat(640, 480);            //640x480
                }
                else
                {
                    _currCamera.SetCameraFormat(352, 288);            //352x288
                }
                // Set before the ID scan, so the next click captures even if the scan finds no
                // free ID.
                _cameraRecording = true;

                if (cbxAutoGenerateID.Checked)
                {
                    Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                    string newID = "";
                    // Scans upward from _currMaxID and zero-pads to six digits (42 becomes
                    // "000042"), stopping at the first ID not in users. If every ID below 100000
                    // is taken, newID stays "099999".
                    for (Int32 i = _currMaxID; i < 100000; i++)
                    {
                        newID = i.ToString();
                        if (newID.Length == 5)
                        { newID = "0" + newID; }
                        else if (newID.Length == 4)
                        { newID = "00" + newID; }
                        else if (newID.Length == 3)
                        { newID = "000" + newID; }
                        else if (newID.Length == 2)
                        { newID = "0000" + newID; }
                        else if (newID.Length == 1)
                        { newID = "00000" + newID; }

                        // newID contains only digits produced by the loop, and it is concatenated
                        // straight into the query.
                        string sqlStr = "Select [id] from [users] where [id]='" + newID + "'";
                        if (db.ExecuteDataSet(CommandType.Text, sqlStr).Tables[0].Rows.Count == 0)
                        {
                            break;
                        }
                    }
                    txtID.Text = newID;
                }
            }
        }

        //snap the photo into photoDir and add the participant
        private void snapPhoto(Database db)
        {
            // The photo file is named after the ID, so registering the same ID again would
            // overwrite the old bitmap.
            string photoName = _currPhotoDir + txtID.Text.ToString() + ".bmp";
            btnSnap.Text = Properties.Resources.tipCameraStateRecording;

            if (System.IO.File.Exists(photoName))
            {
                try
                {
                    // The background image is detached before the delete, because an image loaded
                    // with Image.FromFile keeps its file open.
                    panPreview.BackgroundImage = null;
                    System.IO.File.Delete(photoName);
                }
                catch
                {
                    // If the old file cannot be removed, the method stops before capture and
                    // before the database insert.
                    MessageBox.Show(Properties.Resources.mbxDuplicatedPhotoes);
                    return;
                }
            }
            _currCamera.GrabImage(photoName);

            // The camera closes right after the grab; the snap button then restarts the preview.
            _currCamera.CloseWebcam();
            _cameraRecording = false;
            Point location = panPreview.Location;
            if (panPreview.BackgroundImage != null)
            {
                panPreview.BackgroundImage.Dispose();
            }
            // The preview panel is disposed and a new one is created at the same location, sized
            // for the current resolution, to show the still image in place of the live preview.
            panPreview.Dispose();
            panPreview = new Panel();
            panPreview.Location = location;
            if (cbxCameraResolution.SelectedIndex == 0 || cbxCameraResolution.SelectedIndex == -1)
            {
                panPreview.Size = new Size(640, 480);
            }
            else
            {
                panPreview.Size = new Size(352, 288);
            }
            Controls.Add(panPreview);
            panPreview.BringToFront();
            // The still image keeps the bitmap file open while it is the panel background, which
            // is why the delete paths clear it first.
            Image imgPhoto = Image.FromFile(photoName);
            panPreview.BackgroundImage = imgPhoto;

            // The placeholders bind by position: id first, then name; lottery starts at '0'.
            string sqlStr = "insert into [users] (id,name,lottery) values(?,?,'0')";
            DbCommand insertCommand = db.GetSqlStringCommand(sqlStr);
            db.AddInParameter(insertCommand, "id", DbType.String, txtID.Text.ToString());
            db.AddInParameter(insertCommand, "name", DbType.String, txtName.Text.ToString());
            db.ExecuteNonQuery(insertCommand);

            DataTable myDataTable;
            myDataTable = (DataTable)dGridPhotoesList.DataSource;
            // A full page means at least one more record now exists beyond it, so the next-page
            // button becomes visible.
            if (!btnNextPage.Visible && myDataTable.Rows.Count == _rowsPerPage)
            {
                btnNextPage.Visible = true;
            }

            // Drops the last row so that the page stays at _rowsPerPage after the new row is
            // inserted at the top; for example 10 rows become 9 and then 10 again.
            if (myDataTable.Rows.Count >= _rowsPerPage)
            {
                myDataTable.Rows[myDataTable.Rows.Count - 1].Delete();
            }

            DataRow newDataRow = myDataTable.NewRow();
            newDataRow["id"] = txtID.Text.ToString();
            newDataRow["name"] = txtName.Text.ToString();
            // Thumbnail height is the row height (47) and width keeps the aspect ratio: 640/480 ×
            // 47 = 62.67, rounded to 63.
            newDataRow["photo"] = imgPhoto.GetThumbnailImage(Convert.ToInt32((double)imgPhoto.Width / imgPhoto.Height * dGridPhotoesList.RowTemplate.Height), dGridPhotoesList.RowTemplate.Height, null, IntPtr.Zero);
                
            newDataRow["btnDel"] = Properties.Resources.tipBtnDel;
            newDataRow["photoName"] = photoName;
            // The new row always goes to index 0 of the page being shown, whatever the current
            // offset is.
            myDataTable.Rows.InsertAt(newDataRow, 0);
            // Commits the earlier Delete so the dropped row leaves the table.
            myDataTable.AcceptChanges();
            dGridPhotoesList.DataSource = myDataTable;
            
            if (!_photoesChanged)
            {
                _photoesChanged = true;
            }
        }



        private void linkLblOk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (_photoesChanged)
            {
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                // Answering Yes runs the main form's clear-lottery-record menu handler before the
                // main form's state is rebuilt.
                if (MessageBox.Show(Properties.Resources.mbxClearLotteryResult_InCamera, "", btn) == DialogResult.Yes)
                {
                    _currMainForm.menuItem5_Click(new object(), new System.EventArgs()); //clear lottery record
                }
                _currMainForm.clearScreen();
                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                string sqlStr = "Select count(*) from [users]";
                // noLotteryList and lotteryTimes are resized to the current user count before
                // clearLottery and initPhotoesArray run.
                int num = Convert.ToInt32(db.ExecuteDataSet(CommandType.Text, sqlStr).Tables[0].Rows[0][0]);
                _currMainForm.noLotteryList = new string[num];
                _currMainForm.lotteryTimes = new int[num];
                _currMainForm.clearLottery(false, false);
                _currMainForm.initPhotoesArray(true, 0);
            }
            else
            {
                _currMainForm.clearScreen();
            }
            // After a snap the camera is already closed, so it is closed here only while the
            // preview is live.
            if (_cameraRecording)
            {
                _currCamera.CloseWebcam();
            }
            Close();
        }

        private void cbxCameraResolution_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When a still photo is showing, btnSnap_Click's restart branch runs first; that
            // branch may also auto-generate an ID.
            if (!_cameraRecording)
            {
                btnSnap_Click(new object(), new System.EventArgs());
            }
            // Each size resizes the panel, closes the current camera, opens a new one on the panel
            // handle and sets the matching format.
            if (cbxCameraResolution.SelectedIndex == 0)
            {
                panPreview.Size = new Size(640, 480);
                _currCamera.CloseWebcam();
                _currCamera = new WebCamera(panPreview.Handle, panPreview.Width, panPreview.Height, 0, 0);
                _currCamera.StartWebCam();
                _currCamera.SetCameraFormat(640, 480);		 
            }
            else if (cbxCameraResolution.SelectedIndex == 1)
            {
                panPreview.Size = new Size(352, 288);
                _currCamera.CloseWebcam();
                _currCamera = new WebCamera(panPreview.Handle, panPreview.Width, panPreview.Height, 0, 0);
                _currCamera.StartWebCam();
                _currCamera.SetCameraFormat(352, 288);
            }
            // Centres the preview inside panBack; for example a 700-pixel-wide back panel with a
            // 640-pixel preview gives an x offset of 30.
            panPreview.Location = new Point(panBack.Location.X + Convert.ToInt32((panBack.Width - panPreview.Width) / 2d), panBack.Location.Y + Convert.ToInt32((panBack.Height - panPreview.Height) / 2d));
            panPreview.Refresh();
            panBack.Refresh();
        }

        private void cbxAutoGenerateID_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only checking the box generates an ID; unchecking it leaves txtID unchanged.
            if (cbxAutoGenerateID.Checked)
            {
                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                string sqlStr = "Select [id] from [users]";
                // The total record count is the denominator of the progress percentage.
                int cntRecord = db.ExecuteDataSet(CommandType.Text, sqlStr).Tables[0].Rows.Count;
                Lottery.FormProcessWithTip frmProcess = new FormProcessWithTip(Properties.Resources.processGeneratingID);
                frmProcess.Show();
                frmProcess.Refresh();
                this.Refresh();
                Int32 i;
                string newID = "";
                // Same six-digit zero-padded scan as in the snap button's restart branch, stopping
                // at the first ID not found in users.
                for (i = _currMaxID; i < 100000; i++)
                {
                    newID = i.ToString();
                    if (newID.Length == 5)
                    { newID = "0" + newID; }
                    else if (newID.Length == 4)
                    { newID = "00" + newID; }
                    else if (newID.Length == 3)
                    { newID = "000" + newID; }
                    else if (newID.Length == 2)
                    { newID = "0000" + newID; }
                    else if (newID.Length == 1)
                    { newID = "00000" + newID; }

                    sqlStr = "Select [id] from [users] where [id]='" + newID + "'";
                    if (db.ExecuteDataSet(CommandType.Text, sqlStr).Tables[0].Rows.Count == 0)
                    {
                        break;
                    }
                    // Progress updates only for IDs that are already taken; for example i = 5 with
                    // 20 records shows 25.
                    frmProcess.setProcess(Convert.ToInt32((double)i * 100 / cntRecord));
                }
                frmProcess.Close();
                txtID.Text = newID;
                // Moves up by one, not to the ID found, so the next scan starts one number after
                // the previous start.
                _currMaxID ++;
            }
        }
        void updateDataGrid()
        {
            DataSet currDataSet = new DataSet();
            currDataSet.ReadXml("../../Settings.xml");

            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // Rows are sorted by id descending, so the newest high IDs appear on the first page.
            string sqlStr = "SELECT [id],[name] FROM [users] order by [id] desc";
            DataSet ds = db.ExecuteDataSet(CommandType.Text, sqlStr);
            DataTable myDataTable = ds.Tables[0];
            
            Boolean exitsNextPage = false;
            Boolean exitsLastPage = false;
            // Delete only marks unchanged rows, so indexes stay stable during the loop and
            // AcceptChanges removes them afterwards. For example 25 rows with offset 10 keep
            // indexes 10 to 19 and show both page buttons.
            for (int i = 0; i < myDataTable.Rows.Count; i++)
            {
                if (i < _currStartPage)
                {
                    myDataTable.Rows[i].Delete();
                    if (!exitsLastPage)
                    { 
                        exitsLastPage = true;
                    }
                }
                else if (i > _currStartPage + _rowsPerPage - 1)
                {
                    myDataTable.Rows[i].Delete();
                    if (!exitsNextPage)
                    {
                        exitsNextPage = true;
                    }
                }
            }
            // A button is visible only if at least one row was cut on its side of the page.
            btnNextPage.Visible = exitsNextPage;
            btnLastPage.Visible = exitsLastPage;
            myDataTable.AcceptChanges();

            // Adds the image, link text and file path columns that the grid binds by name.
            DataColumn mydataColumn = new DataColumn("photo", typeof(System.Drawing.Image));
            myDataTable.Columns.Add(mydataColumn);

            mydataColumn = new DataColumn("btnDel", typeof(System.String));
            myDataTable.Columns.Add(mydataColumn);

            mydataColumn = new DataColumn("photoName", typeof(System.String));
            myDataTable.Columns.Add(mydataColumn);

            // default.jpg must exist in the photo folder, or Image.FromFile throws and the grid is
            // not built.
            Image imgDefault = Image.FromFile(_currPhotoDir + "default.jpg");


            Image imgPhoto;
            string[] photoesList;
            // For each row, the first file whose name without extension equals the ID is chosen,
            // whatever the extension (for example "000012.bmp").
            photoesList = Directory.GetFiles(_currPhotoDir);
            string photoName;
            for (int i = 0; i < myDataTable.Rows.Count; i++)
            {            
                Int32 j;
                for (j = 0; j < photoesList.Length; j++)
                {
                    int dotPos = photoesList[j].LastIndexOf('.');
                    if (dotPos < photoesList[j].LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar })) continue; //无扩展名的文件不是照片
                    // Takes the text between the last path separator and the last dot.
                    string photoID = photoesList[j].Substring(photoesList[j].LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) + 1, dotPos - photoesList[j].LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) - 1);
                    if (photoID == myDataTable.Rows[i]["id"].ToString())
                    {
                        break;
                    }
                }
                // When j reaches the end of the list, no file matched, and the row gets the
                // default image and the full path of default.jpg.
                if (j != photoesList.Length)
                {
                    imgPhoto = Image.FromFile(photoesList[j].ToString());
                    photoName = photoesList[j].ToString();
                }
                else
                {
                    imgPhoto = imgDefault;
                    photoName = Path.GetFullPath(_currPhotoDir) + "default.jpg";
                }
                // GetThumbnailImage returns a separate image, so the source can be disposed next
                // and its file released.
                myDataTable.Rows[i]["photo"] = imgPhoto.GetThumbnailImage(Convert.ToInt32((double)imgPhoto.Width / imgPhoto.Height * dGridPhotoesList.RowTemplate.Height), dGridPhotoesList.RowTemplate.Height, null, IntPtr.Zero);
                if (imgPhoto != imgDefault)
                {
                    imgPhoto.Dispose();
                }
                myDataTable.Rows[i]["btnDel"] = Properties.Resources.tipBtnDel;
                myDataTable.Rows[i]["photoName"] = photoName;                                    
            }                    
            dGridPhotoesList.DataSource = myDataTable;
            // The default image is disposed only after the loop, because every row without a photo
            // shares it.
            imgDefault.Dispose();
        }

        private void btnNextPage_Click(object sender, System.EventArgs e)
        {
            // There is no upper bound check here; the button is shown only when rows exist beyond
            // the page.
            _currStartPage += _rowsPerPage;
            updateDataGrid();
        }

        private void btnLastPage_Click(object sender, System.EventArgs e)
        {
            _currStartPage -=  _rowsPerPage;
            // Clamped at 0 so that going back from a short offset shows the first page.
            if (_currStartPage < 0)
            {
                _currStartPage = 0;
            }
            updateDataGrid();
        }

        private void dGridPhotoesList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the btnDel link column in the designer order.
            if (e.ColumnIndex == 3)
            {
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                if (MessageBox.Show(Properties.Resources.mbxDelPhotoesAndPeople, "", btn) == DialogResult.Yes)
                {
                    DataTable myDataTable = (DataTable)dGridPhotoesList.DataSource;
                    // 表格按列排序后，显示的行号不再是数据表的行号
                    int rowIndex = myDataTable.Rows.IndexOf(((DataRowView)dGridPhotoesList.Rows[e.RowIndex].DataBoundItem).Row);
                    // ID and file path are read before the row is deleted.
                    string currRowID = myDataTable.Rows[rowIndex]["id"].ToString();
                    string photoName = myDataTable.Rows[rowIndex]["photoName"].ToString();
                    // Finds this ID in the main form's photo cache, disposes that image and blanks
                    // its ID; an ID of "default" is never matched.
                    for (int i = 0; i < _currMainForm._photoesImgNum; i++)
                    {
                        if (_currMainForm._photoesID[i] == currRowID && currRowID != "default")
                        {
                            _currMainForm._photoesImgArray.DisposeImg(i);
                            _currMainForm._photoesID[i] = "";
                            break;
                        }
                    }
                    myDataTable.Rows[rowIndex].Delete();
                    myDataTable.AcceptChanges();
                    // default.jpg is the shared placeholder for rows without a photo, so it is
                    // never deleted.
                    string temp = photoName.Substring(photoName.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) + 1, photoName.Length - photoName.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar }) - 1);
                    if (temp != "default.jpg")
                    {
                        try
                        {
                            System.IO.File.Delete(photoName);
                        }
                        catch
                        {
                            // Row 0 is where a new snap is inserted, and its bitmap may still be
                            // the preview background; that image is released and the delete is
                            // retried once, and a second failure is ignored.
                            if (rowIndex == 0)
                            {
                                if (panPreview.BackgroundImage != null)
                                {
                                    panPreview.BackgroundImage.Dispose();
                                    panPreview.BackgroundImage = null;
                                }
                                try
                                {
                                    System.IO.File.Delete(photoName);
                                }
                                catch
                                { }
                            }
                        }
                    }

                    Database db = DatabaseFactory.CreateDatabase("lotteryAccess");                
                    // The user row is removed whether or not the file delete succeeded.
                    string sqlStr = "Delete FROM [users] where [id]=?";
                    DbCommand deleteCommand = db.GetSqlStringCommand(sqlStr);
                    db.AddInParameter(deleteCommand, "id", DbType.String, currRowID);
                    db.ExecuteNonQuery(deleteCommand);

                    //delete node in redlist if exists
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load("../../redList.xml");
                    
                    XmlNamespaceManager xmlNsMgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    // redList.xml uses the urn:newRedlist-schema namespace, so XPath names need
                    // the "rd" prefix.
                    xmlNsMgr.AddNamespace("rd", "urn:newRedlist-schema");

                    XmlElement root = xmlDoc.DocumentElement;
                    // The ID is passed through FormHelp.toXPathLiteral so that quotes in it cannot
                    // break the expression.
                    XmlNode targetNode = root.SelectSingleNode("descendant::rd:redList[rd:id=" + FormHelp.toXPathLiteral(currRowID) + "]", xmlNsMgr);
                    // The file is saved only when a matching entry was removed.
                    if (targetNode != null)
                    {
                        root.RemoveChild(targetNode);                        
                        xmlDoc.Save("../../redList.xml");
                    }

                    // When the page becomes empty, it is reloaded from the database at the same
                    // offset.
                    if (myDataTable.Rows.Count == 0)
                    {
                        updateDataGrid();
                    }

                    if (!_photoesChanged)
                    {
                        _photoesChanged = true;
                    }
                }
            }
        }

    }
}
