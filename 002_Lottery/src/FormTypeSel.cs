using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    /// <summary>
    /// 手动切换奖项时选择奖项：列出还有剩余名额的奖项，单击一行即选定该奖项(FormMain.lotteryTypeChoosed)并关闭窗口；
    /// 按Esc或直接关闭窗口则不选择。FormMain 在本窗口的 Disposed 事件中开始所选奖项的抽奖
    /// </summary>
    public class FormTypeSel : Form
    {
        private DataGridView dGridLotteryType;

        public FormTypeSel()
        {
            FormMain.lotteryTypeChoosed = string.Empty;

            dGridLotteryType = new DataGridView();
            dGridLotteryType.Dock = DockStyle.Fill;
            dGridLotteryType.ReadOnly = true;
            dGridLotteryType.AllowUserToAddRows = false;
            dGridLotteryType.AllowUserToDeleteRows = false;
            dGridLotteryType.RowHeadersVisible = false;
            dGridLotteryType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGridLotteryType.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGridLotteryType.Columns.Add("name", Properties.Resources.lotteryTypeCol1);
            dGridLotteryType.Columns.Add("totalNumber", Properties.Resources.lotteryTypeCol2);
            dGridLotteryType.Columns.Add("lotteried", Properties.Resources.lotteryTypeCol3);
            dGridLotteryType.Columns.Add("left", Properties.Resources.lotteryTypeCol4);

            //各奖项的总人数与已抽出人数，只列出还有剩余名额的奖项
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            DataTable types = db.ExecuteDataSet(CommandType.Text, "Select [name],[totalNumber],(Select count(*) from [users] where [users].[lottery]=[lotteryType].[id]) as [lotteried] from [lotteryType] order by [id]").Tables[0];
            foreach (DataRow type in types.Rows)
            {
                int total = Convert.ToInt32(type["totalNumber"]);
                int lotteried = Convert.ToInt32(type["lotteried"]);
                if (total > lotteried)
                    dGridLotteryType.Rows.Add(type["name"].ToString(), total, lotteried, total - lotteried);
            }
            dGridLotteryType.CellClick += new DataGridViewCellEventHandler(dGridLotteryType_CellClick);
            Controls.Add(dGridLotteryType);

            KeyPreview = true;
            KeyDown += new KeyEventHandler(FormTypeSel_KeyDown);
            Text = Properties.Resources.lotteryTypeCol1;
            ClientSize = new Size(480, 200);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
        }

        //单击奖项所在行：选定该奖项并关闭窗口
        private void dGridLotteryType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMain.lotteryTypeChoosed = dGridLotteryType.Rows[e.RowIndex].Cells[0].Value.ToString();
            Dispose();
        }

        //Esc：不选择奖项，关闭窗口
        private void FormTypeSel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
