using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lottery
{
    /// <summary>
    /// 中奖名单窗口：每位中奖者的编号、姓名和奖项
    /// </summary>
    public class FormViewWinners : Form
    {
        private DataGridView dGridCheckLotteried;

        public FormViewWinners()
        {
            dGridCheckLotteried = new DataGridView();
            dGridCheckLotteried.Dock = DockStyle.Fill;
            dGridCheckLotteried.ReadOnly = true;
            dGridCheckLotteried.AllowUserToAddRows = false;
            dGridCheckLotteried.RowHeadersVisible = false;
            dGridCheckLotteried.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGridCheckLotteried.Columns.Add("id", Properties.Resources.dGridCheckLotteriedCol1);
            dGridCheckLotteried.Columns.Add("name", Properties.Resources.dGridCheckLotteriedCol2);
            dGridCheckLotteried.Columns.Add("lotteryName", Properties.Resources.dGridCheckLotteriedCol3);
            foreach (DataRow row in FormMain.getWinners().Rows)
            {
                dGridCheckLotteried.Rows.Add(row.ItemArray);
            }
            Controls.Add(dGridCheckLotteried);
            Text = Properties.Resources.dGridCheckLotteriedCaption;
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
