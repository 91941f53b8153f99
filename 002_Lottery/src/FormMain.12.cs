/*
 * Simulates many draws to compare the two random algorithms and reports per-person and overall win
 * rates. getTestLottery clears results, then draws the configured number of winners per round from
 * the undrawn pool, counting hits in lotteryTimes. displayTestDetail and displayTestStatic read
 * those counts, so they must follow a simulation run with the same rounds value. menuItem27_Click
 * simulates algorithm 0 and builds its report before simulating algorithm 1, because the second
 * run overwrites lotteryTimes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    // 算法测试与比较
    public partial class FormMain : System.Windows.Forms.Form
    {
        //测试轮数须为正整数
        public bool isNumber(string s)
        {
            int n;
            // Rejects empty text, non-integers, zero and negatives: "5" gives true, "0" and "-3"
            // give false.
            return int.TryParse(s, out n) && n > 0;
        }

        //清空抽奖结果后模拟抽奖rounds轮，每轮抽出各奖项总人数，algo为-1时用当前选择的随机算法；
        //lotteryTimes与noLotteryList一一对应，记录每人的中奖次数
        public void getTestLottery(int rounds, int algo)
        {
            clearLottery(false, false);
            // Taken after the clear so every round starts from the whole pool.
            int total = currNoLotteryNum;
            int perRound = getOnLotteryNum();
            // A fresh count array, indexed the same way as noLotteryList.
            lotteryTimes = new int[total];
            for (int r = 0; r < rounds; r++)
            {
                // Restoring the count puts the people swapped to the tail in the previous round
                // back into the pool.
                currNoLotteryNum = total;
                for (int j = 0; j < perRound; j++)
                {
                    int bingle = algo == -1 ? getRandom() : getRandom(algo);
                    lotteryTimes[bingle]++;
                    // 同抽奖一样，抽中的人交换到尾部
                    mySwap(noLotteryList, bingle, currNoLotteryNum - 1);
                    mySwap(lotteryTimes, bingle, currNoLotteryNum - 1);
                    currNoLotteryNum--;
                }
            }
            // Leaves the pool full after testing, as it was before.
            currNoLotteryNum = total;
        }

        //测试明细：人员编号、中奖次数、中奖率（数值，排序按数值进行）
        public void displayTestDetail(int rounds, DataGridView grid)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("peopleId", typeof(string));
            dt.Columns.Add("winTimes", typeof(int));
            dt.Columns.Add("winProb", typeof(double));
            for (int i = 0; i < lotteryTimes.Length; i++)
            {
                // Rate is wins divided by rounds: 250 wins over 1000 rounds gives 0.25, shown as
                // 25.00% by the P2 format.
                dt.Rows.Add(noLotteryList[i], lotteryTimes[i], (double)lotteryTimes[i] / rounds);
            }
            // Ids are strings, so the sort is textual and "10" comes before "2".
            dt.DefaultView.Sort = "peopleId";
            grid.Columns[2].DefaultCellStyle.Format = "P2";
            grid.DataSource = dt;
        }

        //测试统计：轮数、人数、平均/最高/最低中奖率
        public string displayTestStatic(int rounds)
        {
            double n = rounds;
            // With no participants lotteryTimes is empty, and Average, Max and Min throw.
            return Properties.Resources.testResultStatStr1 + rounds + "\n"
                + Properties.Resources.testResultStatStr2 + lotteryTimes.Length + "\n"
                + Properties.Resources.testResultStatStr3 + (lotteryTimes.Average() / n).ToString("P2") + "\n"
                + Properties.Resources.testResultStatStr4 + (lotteryTimes.Max() / n).ToString("P2") + "\n"
                + Properties.Resources.testResultStatStr5 + (lotteryTimes.Min() / n).ToString("P2");
        }

        //比较算法：两种随机算法各测试1000轮，报告各自的统计
        private void menuItem27_Click(object sender, EventArgs e)
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // Each round draws getOnLotteryNum people, so there must be at least that many users.
            if (Convert.ToInt32(db.ExecuteScalar(CommandType.Text, "Select count(*) from [users]")) < this.getOnLotteryNum())
            {
                MessageBox.Show(Properties.Resources.mbxOnLotterOutofParticipators);
                return;
            }
            if (MessageBox.Show(Properties.Resources.mbxTestClearLotteryResult, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Yes only exports the current results first; getTestLottery clears them either
                // way.
                this.menuItem5_Click(sender, e);
            }
            this.clearScreen();
            int rounds = 1000;
            getTestLottery(rounds, 0);
            string report = Properties.Resources.testCompareStr1 + "\n" + displayTestStatic(rounds);
            getTestLottery(rounds, 1);
            MessageBox.Show(report + "\n\n" + Properties.Resources.testCompareStr2 + "\n" + displayTestStatic(rounds));
        }
    }
}
