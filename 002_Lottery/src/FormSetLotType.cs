using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    /// <summary>
    /// 奖项设置：表格编辑 lotteryType（名称、每屏显示人数、每次抽取人数、总人数、间隔时间），
    /// 添加一行、删除选中行，保存时逐项检查后整表写回，id 按表格顺序重排
    /// </summary>
    public class FormSetLotType : Form
    {
        private DataGridView dGridLotteryType;
        private Button btnAdd;
        private Button btnDel;
        private Button btnSave;
        private Button btnCancel;
        private ToolTip toolTip1;
        private int _totalPeople;
        private FormMain _mainForm;
        private int MAXTIMEINTERVAL = 180000;  //与选项窗口的间隔时间上限一致

        public FormSetLotType(int totalPeople, FormMain f)
        {
            InitializeComponent();
            _totalPeople = totalPeople;
            _mainForm = f;

            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            string[] columns = { "name", "pageNumber", "enterNumber", "totalNumber", "timeInterval" };
            for (int i = 0; i < columns.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = columns[i];
                column.HeaderText = Properties.Resources.ResourceManager.GetString("dGridSetLotteryTypeCol" + (i + 1));
                dGridLotteryType.Columns.Add(column);
            }
            dGridLotteryType.AutoGenerateColumns = false;
            dGridLotteryType.DataSource = db.ExecuteDataSet(CommandType.Text, "Select [name],[pageNumber],[enterNumber],[totalNumber],[timeInterval] from [lotteryType] order by [id]").Tables[0];
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetLotType));
            this.dGridLotteryType = new DataGridView();
            this.btnAdd = new Button();
            this.btnDel = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.toolTip1 = new ToolTip();
            resources.ApplyResources(this.dGridLotteryType, "dGridLotteryType");
            this.dGridLotteryType.RowHeadersVisible = false;
            this.dGridLotteryType.AllowUserToAddRows = false;
            this.dGridLotteryType.DataError += new DataGridViewDataErrorEventHandler(this.dGridLotteryType_DataError);
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Text = Properties.Resources.tipBtnDel;
            this.toolTip1.SetToolTip(this.btnDel, Properties.Resources.toolTipDeleteLotteryType);
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.dGridLotteryType, this.btnAdd, this.btnDel, this.btnSave, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            resources.ApplyResources(this, "$this");
        }

        //单元格输入的不是数字
        private void dGridLotteryType_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(Properties.Resources.mbxIllegalContent);
        }

        //末尾加一空行供填写
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dGridLotteryType.DataSource;
            dt.Rows.Add(dt.NewRow());
            dGridLotteryType.CurrentCell = dGridLotteryType.Rows[dGridLotteryType.Rows.Count - 1].Cells[0];
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dGridLotteryType.CurrentRow != null)
            {
                ((DataRowView)dGridLotteryType.CurrentRow.DataBoundItem).Delete();
            }
        }

        //空单元格按 -1 处理，由各项检查拒绝
        private static int cellInt(DataRow row, string column)
        {
            return row.IsNull(column) ? -1 : Convert.ToInt32(row[column]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dGridLotteryType.DataSource;
            dGridLotteryType.EndEdit();
            this.BindingContext[dt].EndCurrentEdit();

            //逐行检查，有一项不合法则提示并放弃保存
            ArrayList names = new ArrayList();
            int sum = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                string name = row["name"].ToString().Trim();
                int pageNumber = cellInt(row, "pageNumber");
                int enterNumber = cellInt(row, "enterNumber");
                int totalNumber = cellInt(row, "totalNumber");
                int timeInterval = cellInt(row, "timeInterval");
                string error = null;
                if (name == "")
                {
                    error = Properties.Resources.mbxEmptyLotteryType;
                }
                else if (names.Contains(name))
                {
                    error = Properties.Resources.mbxDuplicateLotteryName;
                }
                else if (pageNumber < 1 || pageNumber > 10)
                {
                    error = Properties.Resources.mbxIllegalPageNumber;
                }
                else if (totalNumber < 1)
                {
                    error = Properties.Resources.mbxIllegalTotalNumber;
                }
                else if (enterNumber < 0 || enterNumber > pageNumber || enterNumber > totalNumber)
                {
                    error = Properties.Resources.mbxIllegalEnterNumber;
                }
                else if (timeInterval < 0 || timeInterval > MAXTIMEINTERVAL)
                {
                    error = Properties.Resources.mbxIllegalTimeInterval;
                }
                if (error != null)
                {
                    MessageBox.Show(error);
                    return;
                }
                names.Add(name);
                sum += totalNumber;
            }
            if (names.Count == 0)
            {
                MessageBox.Show(Properties.Resources.mbxNullLotteryType);
                return;
            }
            //各奖项总人数之和不能超过抽奖人数
            if (sum > _totalPeople)
            {
                MessageBox.Show(Properties.Resources.mbxTooManyLottery);
                return;
            }

            //已有中奖者时，奖项变动后原结果作废：可先导出中奖名单，再清空
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            if (Convert.ToInt32(db.ExecuteScalar(CommandType.Text, "Select count(*) from [users] where [lottery]<>0")) > 0)
            {
                if (MessageBox.Show(Properties.Resources.mbxClearLotteryResult, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    _mainForm.menuItem5_Click(new Object(), new EventArgs());
                }
                _mainForm.clearLottery(true, false);
            }

            _mainForm.clearLotteryType();
            int id = 1;
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                DbCommand cmd = db.GetSqlStringCommand("insert into [lotteryType]([id],[name],[pageNumber],[enterNumber],[totalNumber],[timeInterval]) values(?,?,?,?,?,?)");
                db.AddInParameter(cmd, "id", DbType.Int32, id++);
                db.AddInParameter(cmd, "name", DbType.String, row["name"].ToString().Trim());
                db.AddInParameter(cmd, "pageNumber", DbType.Int32, cellInt(row, "pageNumber"));
                db.AddInParameter(cmd, "enterNumber", DbType.Int32, cellInt(row, "enterNumber"));
                db.AddInParameter(cmd, "totalNumber", DbType.Int32, cellInt(row, "totalNumber"));
                db.AddInParameter(cmd, "timeInterval", DbType.Int32, cellInt(row, "timeInterval"));
                db.ExecuteNonQuery(cmd);
            }
            _mainForm._totalNeedLotteryNum = sum;

            MessageBox.Show(Properties.Resources.mbxSaveConfigSucc);
            this.Close();
        }
    }
}
