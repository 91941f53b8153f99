/*
 * Runs the main form's lottery draw a user-chosen number of times and shows the results. The round
 * count is checked by the main form's number test, and counts above a limit need a Yes/No
 * confirmation. The main form then runs the draws, fills the grid with one row per person (id, win
 * count, win rate) and returns the summary text for the status label. The sort buttons are shown
 * after a run and reorder rows by win rate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lottery
{
    public partial class FormTestLotteryAlgo : Form
    {
        /// <summary>
        /// Every test run and all result display go through this form, so it must not be null.
        /// </summary>
        private FormMain _mainForm;

        public FormTestLotteryAlgo(FormMain mainForm)
        {
            InitializeComponent();

            _mainForm = mainForm;

            //从资源文件中动态获取标签内容
            this.lblTestStat.Text = Properties.Resources.mbxRemindBeforeTest;
            dGridTestResult.Columns[0].HeaderText = Properties.Resources.dGridTestCol1;
            dGridTestResult.Columns[1].HeaderText = Properties.Resources.dGridTestCol2;
            dGridTestResult.Columns[2].HeaderText = Properties.Resources.dGridTestCol3;
        }

        /// <summary>
        /// With 10, entering 11 asks for confirmation, while 10 runs straight away.
        /// </summary>
        private int MAXTipTestRound = 10;// 当测试的轮次大于此值时，显示测试时间过长的警告窗口

        private void btnTestOk_Click(object sender, EventArgs e)
        {
            lblTestStat.Visible = true;
            if (!_mainForm.isNumber(txtTestRounds.Text.ToString()))
            {
                MessageBox.Show(Lottery.Properties.Resources.mbxIllegalTestRound);
                txtTestRounds.Focus();
                txtTestRounds.Text = "";
                return;
            }
            int numOfRounds = Convert.ToInt32(txtTestRounds.Text);
            if (numOfRounds > MAXTipTestRound)
            {
                MessageBoxButtons messButton = MessageBoxButtons.YesNo;
                if (MessageBox.Show(Lottery.Properties.Resources.mbxBigTestRound, "",messButton) == DialogResult.No)
                {
                    txtTestRounds.Text = "";
                    return;
                }
            }
            lblTestStat.Text = Lottery.Properties.Resources.tipCalculatingTestResult;
            // Repaint now because the draw below runs on the UI thread, and the label would
            // otherwise keep its old text until the run ends.
            lblTestStat.Refresh();
            // Order matters: the draws must run before the grid and the summary read their
            // results.
            _mainForm.getTestLottery(numOfRounds, -1);
            _mainForm.displayTestDetail(numOfRounds, dGridTestResult);
            lblTestStat.Text = _mainForm.displayTestStatic(numOfRounds);

            btnSortInc.Visible = true;
            btnSortDesc.Visible = true;
        }

        private void btnSortInc_Click(object sender, EventArgs e)
        {
            // Column index 2 is the winProb column, so rows sort by win rate.
            this.dGridTestResult.Sort(this.dGridTestResult.Columns[2], ListSortDirection.Ascending);
        }

        private void btnSortDesc_Click(object sender, EventArgs e)
        {
            this.dGridTestResult.Sort(this.dGridTestResult.Columns[2], ListSortDirection.Descending);
        }

        private void txtTestRounds_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {   //按下enter键后，触发onClick 事件
                // Called directly; the handler ignores its sender and arguments.
                btnTestOk_Click(new object(), new EventArgs());
            }
        }

        //点击文本框后，清空文本框内容
        private void txtTestRounds_Click(object sender, EventArgs e)
        {
            txtTestRounds.Text = "";
        }

        //Close按钮功能
        private void linkLblOk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }

    }
}
