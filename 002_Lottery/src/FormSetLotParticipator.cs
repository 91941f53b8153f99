/*
 * Participant editor for a grid bound to a DataTable loaded from users. Add appends a row, Remove
 * deletes the current row, and Save validates the table and hands it to
 * FormMain.saveLotteryPeople. Grid columns are built by hand from the table's columns with
 * localized headers dGridSetPeopleCol1 to 3, and the lottery column is read-only. Before saving,
 * the form offers to export the winner list when any remaining row has a nonzero lottery value.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    /// <summary>
    /// 抽奖人员设置：表格列出 users（编号、姓名、中奖情况），添加一行、移除选中行，
    /// 保存时把整表交给主窗体的 saveLotteryPeople
    /// </summary>
    public class FormSetLotParticipator : Form
    {
        private DataGridView dGridPeople;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnSave;
        private Button btnCancel;
        private FormMain _mainForm;

        public FormSetLotParticipator(FormMain f)
        {
            InitializeComponent();
            _mainForm = f;

            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            DataTable dt = db.ExecuteDataSet(CommandType.Text, "Select [id],[name],[lottery] from [users] order by [id]").Tables[0];
            // Without this default, a new row's lottery would be DBNull, and Convert.ToInt32 in
            // btnSave_Click would throw on it.
            dt.Columns["lottery"].DefaultValue = 0;   //新增人员未中奖
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = dt.Columns[i].ColumnName;
                // Header resources are numbered from 1 by position: column 0 (id) uses
                // dGridSetPeopleCol1.
                column.HeaderText = Properties.Resources.ResourceManager.GetString("dGridSetPeopleCol" + (i + 1));
                dGridPeople.Columns.Add(column);
            }
            // Index 2 is lottery because of the column order in the SELECT.
            dGridPeople.Columns[2].ReadOnly = true;
            // Set before binding so the grid does not generate a second set of columns.
            dGridPeople.AutoGenerateColumns = false;
            dGridPeople.DataSource = dt;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetLotParticipator));
            this.dGridPeople = new DataGridView();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            resources.ApplyResources(this.dGridPeople, "dGridPeople");
            this.dGridPeople.RowHeadersVisible = false;
            this.dGridPeople.AllowUserToAddRows = false;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Text = Properties.Resources.txtRemove;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.dGridPeople, this.btnAdd, this.btnRemove, this.btnSave, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            resources.ApplyResources(this, "$this");
        }

        //末尾加一空行供填写
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dGridPeople.DataSource;
            // The new row gets lottery 0 and null id and name; because AllowUserToAddRows is
            // false, the last grid row is this one.
            dt.Rows.Add(dt.NewRow());
            dGridPeople.CurrentCell = dGridPeople.Rows[dGridPeople.Rows.Count - 1].Cells[0];
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Delete removes a newly added row outright but only marks a loaded row Deleted; the
            // row then leaves the grid but stays in dt.Rows.
            if (dGridPeople.CurrentRow != null)
            {
                ((DataRowView)dGridPeople.CurrentRow.DataBoundItem).Delete();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dGridPeople.DataSource;
            // Both calls push a cell still being edited into the DataTable, so the last typed
            // value is included in the checks below.
            dGridPeople.EndEdit();
            this.BindingContext[dt].EndCurrentEdit();

            bool hasWinner = false;
            foreach (DataRow row in dt.Rows)
            {
                // Reading a Deleted row's fields would throw, so these rows are skipped.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // DBNull prints as an empty string, so a new row left blank fails this check.
                if (row["id"].ToString().Trim() == "" || row["name"].ToString().Trim() == "")
                {
                    MessageBox.Show(Properties.Resources.mbxNewPeopleEmptyNameOrID);
                    return;
                }
                // Once a winner is found, the short-circuit skips converting the remaining rows.
                hasWinner = hasWinner || Convert.ToInt32(row["lottery"]) != 0;
            }

            //保存人员会清空抽奖结果：已有中奖者时可先导出中奖名单
            if (hasWinner && MessageBox.Show(Properties.Resources.mbxClearLotteryResultInSettingParticipators, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                _mainForm.menuItem5_Click(new Object(), new EventArgs());
            }
            // Only a return value of 1 shows the success message and closes the form; any other
            // value leaves it open for editing.
            if (_mainForm.saveLotteryPeople(dt) == 1)
            {
                MessageBox.Show(Properties.Resources.mbxSaveLotteryPeopleSucc);
                this.Close();
            }
        }
    }
}
