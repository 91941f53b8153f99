using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lottery.Tests
{
    public class AlgorithmTests
    {
        private static FormMain Start(TestData data)
        {
            data.People(12, "一等奖", 1, 1, "二等奖", 2, 2, "三等奖", 3, 3);
            data.Sql("update users set lottery=3 where id='5'");
            return data.Start();
        }

        [Fact]
        public void TestWindowFillsGridWithNumericWinRatesAndSortsThem()
        {
            using (TestData data = new TestData())
            {
                FormMain form = Start(data);
                FormTestLotteryAlgo test = new FormTestLotteryAlgo(form);
                test.Show();
                TestData.Get<TextBox>(test, "txtTestRounds").Text = "1000";
                Assert.Equal(new[] { TestData.ResourceText("mbxBigTestRound") },
                             TestData.AnswerMessageBoxes(() => TestData.Call(test, "btnTestOk_Click", null, EventArgs.Empty), DialogResult.Yes));

                DataGridView grid = TestData.Get<DataGridView>(test, "dGridTestResult");
                DataTable dt = (DataTable)grid.DataSource;
                Assert.Equal(12, dt.Rows.Count);
                Assert.Equal(6000, dt.Rows.Cast<DataRow>().Sum(r => (int)r["winTimes"]));
                Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal((int)r["winTimes"] / 1000.0, (double)r["winProb"]));
                Assert.StartsWith(TestData.ResourceText("testResultStatStr1") + "1000\n" + TestData.ResourceText("testResultStatStr2") + "12\n"
                                  + TestData.ResourceText("testResultStatStr3"),
                    TestData.Get<Label>(test, "lblTestStat").Text);
                Assert.Equal(0L, data.Sql("select count(*) from users where lottery<>0"));

                Func<double[]> rates = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (double)r.Cells[2].Value).ToArray();
                TestData.Call(test, "btnSortInc_Click", null, EventArgs.Empty);
                Assert.Equal(rates().OrderBy(x => x), rates());
                TestData.Call(test, "btnSortDesc_Click", null, EventArgs.Empty);
                Assert.Equal(rates().OrderByDescending(x => x), rates());
                test.Close();
                form.Close();
            }
        }

        [Fact]
        public void TestWindowRefusesNonNumbersAndAsksBeforeMoreThanTenRounds()
        {
            using (TestData data = new TestData())
            {
                FormMain form = Start(data);
                FormTestLotteryAlgo test = new FormTestLotteryAlgo(form);
                TextBox rounds = TestData.Get<TextBox>(test, "txtTestRounds");
                foreach (string text in new[] { "abc", "0" })
                {
                    rounds.Text = text;
                    Assert.Equal(new[] { TestData.ResourceText("mbxIllegalTestRound") },
                                 TestData.AnswerMessageBoxes(() => TestData.Call(test, "btnTestOk_Click", null, EventArgs.Empty), DialogResult.OK));
                    Assert.Equal("", rounds.Text);
                }
                rounds.Text = "11";
                Assert.Equal(new[] { TestData.ResourceText("mbxBigTestRound") },
                             TestData.AnswerMessageBoxes(() => TestData.Call(test, "btnTestOk_Click", null, EventArgs.Empty), DialogResult.No));
                Assert.Equal("", rounds.Text);
                Assert.Null(TestData.Get<DataGridView>(test, "dGridTestResult").DataSource);
                Assert.Equal(1L, data.Sql("select count(*) from users where lottery<>0"));
                test.Dispose();
                form.Close();
            }
        }

        [Fact]
        public void CompareRunsBothRandomKindsAndReportsEach()
        {
            using (TestData data = new TestData())
            {
                FormMain form = Start(data);
                List<string> texts = TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem27_Click", null, EventArgs.Empty), DialogResult.No);
                Assert.Equal(2, texts.Count);
                Assert.Equal(TestData.ResourceText("mbxTestClearLotteryResult"), texts[0]);
                string[] parts = texts[1].Split(new[] { "\n\n" }, StringSplitOptions.None);
                Assert.StartsWith(TestData.ResourceText("testCompareStr1") + "\n" + TestData.ResourceText("testResultStatStr1") + "1000\n", parts[0]);
                Assert.StartsWith(TestData.ResourceText("testCompareStr2") + "\n" + TestData.ResourceText("testResultStatStr1") + "1000\n", parts[1]);
                form.Close();
            }
        }

        [Fact]
        public void CompareWithNoPrizeTypesYetCountsTheirTotalAsNone()
        {
            using (TestData data = new TestData())
            {
                data.People(3);
                FormMain form = data.Start();
                List<string> texts = TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem27_Click", null, EventArgs.Empty), DialogResult.No);
                Assert.Equal(TestData.ResourceText("mbxTestClearLotteryResult"), texts[0]);
                form.Close();
            }
        }

        [Fact]
        public void RandomChoiceFromEitherMenuChecksTheItemAndGetRandomFollowsIt()
        {
            using (TestData data = new TestData())
            {
                FormMain form = Start(data);
                TestData.SetField(form, "currNoLotteryNum", 1 << 30);
                MethodInfo getRandom = typeof(FormMain).GetMethod("getRandom", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                foreach (string item in new[] { "rightMenu_TimerRandom", "rightMenu_SimpRandom", "menuItem_TimerRandom", "menuItem_SimpleRandom" })
                {
                    TestData.Call(form, "randomChoice_Click", TestData.Get<ToolStripMenuItem>(form, item), EventArgs.Empty);
                    bool timer = item.Contains("Timer");
                    Assert.Equal(timer, TestData.Get<ToolStripMenuItem>(form, "menuItem_TimerRandom").Checked);
                    Assert.Equal(!timer, TestData.Get<ToolStripMenuItem>(form, "menuItem_SimpleRandom").Checked);
                    // the time-seeded kind gives what a Random seeded with a tick of the call gives
                    long from = DateTime.Now.Ticks;
                    int got = (int)getRandom.Invoke(form, null);
                    long to = DateTime.Now.Ticks;
                    bool seededByTime = false;
                    for (long t = from; t <= to && !seededByTime; t++) seededByTime = new Random((int)t).Next(1 << 30) == got;
                    Assert.Equal(timer, seededByTime);
                }
                form.Close();
            }
        }
    }
}
