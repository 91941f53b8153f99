/*
 * Exercises the drawing flow of FormMain and its prize picker FormTypeSel. Each test fills a
 * temporary data set through TestData, starts the main form with data.Start() and reaches private
 * members by name through TestData.Get, SetField and Call. Settings such as lotteryMode and
 * spanLotteryTypeMode are written before Start. Begin does the per-prize setup once, and Draw then
 * runs one draw per call, from startLotterying through timer1_Tick. Winners are checked in three
 * places: the users.lottery column, the lblCurrLottery text and the lblBin labels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>
    /// The draw. It sits behind the licence checks, which refuse on this build: each test starts behind them by
    /// setting up what the checked handler sets up before its check and calling the work that follows it.
    /// </summary>
    public class DrawTests
    {
        /// <summary>
        /// Lets GetMethod and GetField reach non-public instance members of framework types, such
        /// as DataGridView.OnCellClick, Control.OnKeyDown and the FolderBrowserDialog fields used
        /// in ChooseFolder.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Two runs. Photo mode with autoDesc order starts at 二等奖 and then moves to 一等奖. Number
        /// mode with autoInsc order does the reverse.
        /// </summary>
        [Theory]
        [InlineData("Photo", "autoDesc", "二等奖", "一等奖")]
        [InlineData("Number", "autoInsc", "一等奖", "二等奖")]
        public void DrawsFillTheBinsCountDownMoveToTheNextPrizeAndFinish(string mode, string order, string first, string next)
        {
            using (TestData data = new TestData())
            {
                // Twelve people and two prizes. The last number of each triple is the prize's
                // total (2 and 4), which the lambda below mirrors. The middle number matches the
                // page number Begin is given. Six draws therefore use up both prizes.
                data.People(12, "一等奖", 1, 2, "二等奖", 2, 4);
                TestData.WriteSetting("lotteryMode", mode);
                TestData.WriteSetting("spanLotteryTypeMode", order);
                FormMain form = data.Start();
                Func<string, int> total = name => name == "一等奖" ? 2 : 4;
                // The page number here is 1 for 一等奖 and 2 for 二等奖, the same middle numbers passed
                // to People above.
                Begin(form, first, total(first), first == "一等奖" ? 1 : 2);
                // The ten result labels lblBin1 to lblBin10. Every winner's name must appear in
                // one of them.
                Label[] bins = Enumerable.Range(1, 10).Select(i => TestData.Get<Label>(form, "lblBin" + i)).ToArray();

                // Worked example for Number/autoInsc, where first is 一等奖 with a total of 2. Draws
                // 1 and 2 expect "一等奖(2/1)" and "一等奖(2/0)". Draws 3 to 6 expect "二等奖(4/3)" down to
                // "二等奖(4/0)", because left is 6 - drawn. That formula holds only because the two
                // totals add up to 6.
                for (int drawn = 1; drawn <= 6; drawn++)
                {
                    Draw(form);
                    string prize = drawn <= total(first) ? first : next;
                    int left = drawn <= total(first) ? total(first) - drawn : 6 - drawn;
                    Assert.Equal(prize + "(" + total(prize) + "/" + left + ")", TestData.Get<Label>(form, "lblCurrLottery").Text);
                    string winner = TestData.Get<string>(form, "currBingleID");
                    // users.lottery holds the prize's type id, 1 for 一等奖 and 2 for 二等奖, the same
                    // ids currentLotteryType uses. The winner's id is read back from the form's
                    // currBingleID.
                    Assert.Equal(prize == "一等奖" ? "1" : "2", data.Sql("select lottery from users where id='" + winner + "'").ToString());
                    Assert.Contains(bins, bin => bin.Text == TestData.Get<string>(form, "currBingleName"));
                    // In Number mode the big number label shows the id of the person just drawn.
                    if (mode == "Number")
                        Assert.Equal(winner, TestData.Get<Label>(form, "lblID").Text);
                }
                // With every winner drawn, one more space press must raise exactly one message
                // box, mbxLotteryOut, answered OK. Single() fails if more boxes or none appear.
                Assert.Equal(TestData.ResourceText("mbxLotteryOut"), TestData.AnswerMessageBoxes(
                    () => TestData.Call(form, "FormMain_KeyPress", new object(), new KeyPressEventArgs(' ')), DialogResult.OK).Single());
                form.Close();
            }
        }

        [Fact]
        public void StartWithNoPrizeTypesShowsTheProgramsMessage()
        {
            using (TestData data = new TestData())
            {
                // People with only a count creates no prize types, so starting a draw stops at
                // mbxEmptyLotteryTypeInLottery.
                data.People(3);
                FormMain form = data.Start();
                Assert.Equal(TestData.ResourceText("mbxEmptyLotteryTypeInLottery"), TestData.AnswerMessageBoxes(
                    () => TestData.Call(form, "menuItem10_Click", null, EventArgs.Empty), DialogResult.OK).Single());
                form.Close();
            }
        }

        [Fact]
        public void FormTypeSelListsThePrizesWithWinnersLeftAndAClickChoosesOne()
        {
            using (TestData data = new TestData())
            {
                // Grid rows read name|total|drawn|left. 一等奖 has both of its 2 winners drawn (ids 1
                // and 2) and so is left out. 二等奖 has 1 of 2 drawn, and 三等奖 has 0 of 1.
                data.People(6, "一等奖", 1, 2, "二等奖", 2, 2, "三等奖", 1, 1);
                data.Sql("update users set lottery=1 where id in ('1','2')");
                data.Sql("update users set lottery=2 where id='3'");
                FormTypeSel sel = new FormTypeSel();
                sel.Show();
                DataGridView grid = TestData.Get<DataGridView>(sel, "dGridLotteryType");
                Assert.Equal(new[] { "二等奖|2|1|1", "三等奖|1|0|1" },
                             grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));

                // A click on column 0 of row 1, the 三等奖 row, stores that name in the static
                // FormMain.lotteryTypeChoosed and disposes the picker.
                typeof(DataGridView).GetMethod("OnCellClick", Any).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 1) });
                Assert.Equal("三等奖", FormMain.lotteryTypeChoosed);
                Assert.True(sel.IsDisposed);
            }
        }

        [Fact]
        public void ClosingFormTypeSelWithoutAChoiceStartsNothing()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1);
                // With the manual order, menuItem10_Click leaves a visible picker in
                // form.FormTypeSel instead of choosing a prize itself.
                TestData.WriteSetting("spanLotteryTypeMode", "manual");
                FormMain form = data.Start();
                TestData.Call(form, "menuItem10_Click", null, EventArgs.Empty);
                FormTypeSel sel = form.FormTypeSel;
                Assert.True(sel.Visible);

                // Escape closes the picker with no choice. After that the chosen name is empty,
                // currentLotteryType stays 0, and the prize label and control button stay hidden.
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(sel, new object[] { new KeyEventArgs(Keys.Escape) });
                Assert.True(sel.IsDisposed);
                Assert.Equal(string.Empty, FormMain.lotteryTypeChoosed);
                Assert.Equal(0, TestData.Get<int>(form, "currentLotteryType"));
                Assert.False(TestData.Get<Label>(form, "lblCurrLottery").Visible);
                Assert.False(TestData.Get<Button>(form, "btnControlLottery").Visible);
                form.Close();
            }
        }

        [Fact]
        public void ModeMenusSaveTheModeRestyleTheNumberLabelAndARestartKeepsIt()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1);
                FormMain form = data.Start();
                // Choosing Number mode from the right-click menu saves it and restyles lblID to
                // 48pt yellow at 400x120.
                TestData.Get<ToolStripMenuItem>(form, "rightMenu_PickNumMode").PerformClick();
                Assert.Equal("Number", TestData.ReadSetting("lotteryMode"));
                Label lblID = TestData.Get<Label>(form, "lblID");
                Assert.Equal(48f, lblID.Font.Size);
                Assert.Equal(Color.Yellow, lblID.ForeColor);
                Assert.Equal(new Size(400, 120), lblID.Size);
                form.Close();

                // A fresh start reads the saved mode back. It sets _lotMode, checks the main-menu
                // item and keeps the static _fontLblID at 48pt.
                form = data.Start();
                lblID = TestData.Get<Label>(form, "lblID");
                Assert.Equal(FormMain.LotteryMode.Number, form._lotMode);
                Assert.True(TestData.Get<ToolStripMenuItem>(form, "menuItem_LotMode_PickNum").Checked);
                Assert.Equal(48f, lblID.Font.Size);
                Assert.Equal(48f, FormMain._fontLblID.Size);

                // Switching back through the main menu also checks the matching right-click item,
                // so both menus stay in step. lblID returns to 23pt at 220x50.
                TestData.Get<ToolStripMenuItem>(form, "menuItem_LotMode_Photo").PerformClick();
                Assert.Equal("Photo", TestData.ReadSetting("lotteryMode"));
                Assert.True(TestData.Get<ToolStripMenuItem>(form, "rightMenu_PickPhotoMode").Checked);
                Assert.Equal(23f, lblID.Font.Size);
                Assert.Equal(new Size(220, 50), lblID.Size);
                form.Close();
            }
        }

        [Fact]
        public void SettingThePhotoFolderSavesPhotoDirAndThePhotosComeFromIt()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1);
                // Photos exist only for ids 1 and 3; id 2 has none.
                string dir = Path.Combine(data.Root, "myPhotos");
                Directory.CreateDirectory(dir);
                foreach (string id in new[] { "1", "3" })
                    using (Bitmap photo = new Bitmap(20, 20))
                        photo.Save(Path.Combine(dir, id + ".jpg"), ImageFormat.Jpeg);
                FormMain form = data.Start();

                ChooseFolder(dir, () => TestData.Call(form, "menuItemSetPhotoes_Click", null, EventArgs.Empty));
                // photoDir is saved with a trailing directory separator.
                Assert.Equal(dir + Path.DirectorySeparatorChar, TestData.ReadSetting("photoDir"));
                // Only the first _photoesImgNum entries of _photoesID are used. They hold the ids
                // that have a photo plus "default", and they are sorted before comparing because
                // their order is not fixed.
                Assert.Equal(new[] { "1", "3", "default" }, form._photoesID.Take(form._photoesImgNum).OrderBy(id => id));
                form.Close();
            }
        }

        /// <summary>
        /// The last prize in the order is 二等奖 (type 2) for autoInsc and 一等奖 (type 1) for autoDesc.
        /// There the switch returns -1 and leaves currentLotteryType as it was.
        /// </summary>
        [Theory]
        [InlineData("autoInsc", "二等奖", 2)]
        [InlineData("autoDesc", "一等奖", 1)]
        public void TheSwitchStopsAtTheLastPrizeOfTheOrder(string order, string last, int lastId)
        {
            using (TestData data = new TestData())
            {
                data.People(4, "一等奖", 1, 1, "二等奖", 1, 1);
                TestData.WriteSetting("spanLotteryTypeMode", order);
                FormMain form = data.Start();
                Begin(form, last, 1, 1);
                Assert.Equal(-1, TestData.Call(form, "autoSwitchToNextLotteryType"));
                Assert.Equal(lastId, TestData.Get<int>(form, "currentLotteryType"));
                form.Close();
            }
        }

        [Fact]
        public void TheSwitchSkipsAPrizeWithNoWinnersLeft()
        {
            using (TestData data = new TestData())
            {
                // 一等奖 and 二等奖 each have a total of 1, and both are already drawn. 三等奖 has a total
                // of 2 with none drawn.
                data.People(6, "一等奖", 1, 1, "二等奖", 1, 1, "三等奖", 1, 2);
                data.Sql("update users set lottery=1 where id='1'");
                data.Sql("update users set lottery=2 where id='2'");
                TestData.WriteSetting("spanLotteryTypeMode", "autoInsc");
                FormMain form = data.Start();
                Begin(form, "一等奖", 1, 1);
                // Begin gives 1 - 1 = 0 winners left for 一等奖.
                Assert.Equal(0, TestData.Get<int>(form, "currRoundLeftLottery"));

                // The switch returns 1 and passes over 二等奖, which has nothing left, to type 3,
                // shown as "三等奖(2/2)".
                Assert.Equal(1, TestData.Call(form, "autoSwitchToNextLotteryType"));
                Assert.Equal(3, TestData.Get<int>(form, "currentLotteryType"));
                Assert.Equal("三等奖(2/2)", TestData.Get<Label>(form, "lblCurrLottery").Text);
                form.Close();
            }
        }

        [Fact]
        public void GetCurrLotteriedCountsTheWinnersOfThatPrize()
        {
            using (TestData data = new TestData())
            {
                data.People(4, "一等奖", 1, 2, "二等奖", 1, 2);
                data.Sql("update users set lottery=1 where id in ('1','2')");
                data.Sql("update users set lottery=2 where id='3'");
                FormMain form = data.Start();
                // Winners per type id: type 1 has 2, type 2 has 1, and type 3, which does not
                // exist here, has 0. Call returns object, so the expected values are boxed ints
                // too.
                Assert.Equal(new object[] { 2, 1, 0 }, new object[] { 1, 2, 3 }.Select(id => TestData.Call(form, "getCurrLotteried", id)));
                form.Close();
            }
        }

        [Fact]
        public void NormalLayoutWithFewWinnersPutsTheBinsOneGapRightOfTheFrame()
        {
            using (TestData data = new TestData())
            {
                // Two winners of one prize counts as the few-winner case of the normal layout.
                data.People(3, "一等奖", 2, 2);
                FormMain form = data.Start();
                Begin(form, "一等奖", 2, 2);
                int gap = TestData.Get<Resolution>(form, "_resolution").normalMode_colGap_winnerandFrame_SingleCol;
                // The first bin's left edge equals the photo frame's right edge plus the
                // single-column gap from the form's Resolution.
                Assert.Equal(TestData.Get<PictureBox>(form, "picBoxPhotoBack").Right + gap, TestData.Get<Label>(form, "lblBin1").Left);
                form.Close();
            }
        }

        [Fact]
        public void TheRollingPhotosAreShownOnlyFromTheWindowsOwnThread()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1);
                FormMain form = data.Start();
                Begin(form, "一等奖", 1, 1);
                // While this static switch is on, WinForms throws when a control is used from a
                // thread other than its own. The finally block turns it off again so other tests
                // are unaffected.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    TestData.SetField(form, "waitingForLottery", false);
                    TestData.Call(form, "startLotterying");
                    // Gives the rolling work time to run, and DoEvents processes the calls it
                    // posts back to the form's thread.
                    System.Threading.Thread.Sleep(300);
                    Application.DoEvents();
                    // the rolling loop's exception, if any, comes back through EndInvoke here
                    TestData.Call(form, "timer1_Tick", null, EventArgs.Empty);
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // The tick still records exactly one winner for 一等奖.
                Assert.Equal("1", data.Sql("select count(*) from users where lottery=1").ToString());
                form.Close();
            }
        }

        [Fact]
        public void ShuffleGivesEveryOrderAlike()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                // Picks the shuffle overload that takes an int[] by its exact parameter type.
                MethodInfo shuffle = typeof(FormMain).GetMethod("shuffle", Any, null, new[] { typeof(int[]) }, null);
                int[] counts = new int[6];
                string[] orders = { "012", "021", "102", "120", "201", "210" };
                // Each result is keyed by joining the shuffled digits; for example {1,2,0} becomes
                // "120", index 3 of orders. Twelve thousand shuffles over six orders expect 2000
                // of each.
                for (int n = 0; n < 12000; n++)
                {
                    int[] list = { 0, 1, 2 };
                    shuffle.Invoke(form, new object[] { list });
                    counts[Array.IndexOf(orders, string.Concat(list))]++;
                }
                // 2000 each; swapping with any index instead of one not yet placed makes some 1778, others 2222
                Assert.All(counts, c => Assert.InRange(c, 1800, 2200));
                form.Close();
            }
        }

        /// <summary>开始抽奖(menuItem10_Click)在授权检查之前为所选奖项所做的设置(每次抽取1人)</summary>
        private static void Begin(FormMain form, string name, int total, int pageNumber)
        {
            // Sets currentLotteryType, which the next line reads.
            TestData.Call(form, "setCurrLotteryType", name);
            // Left equals the total minus the winners already recorded for that type. For example,
            // a total of 1 with one already drawn gives 0.
            int left = total - (int)TestData.Call(form, "getCurrLotteried", TestData.Get<int>(form, "currentLotteryType"));
            TestData.SetField(form, "currRoundLeftLottery", left);
            TestData.SetField(form, "currentPageNumber", pageNumber);
            // Together with oneHitLeftLottery on the next line, each press draws one person.
            TestData.SetField(form, "currentEnterNumber", 1);
            TestData.SetField(form, "oneHitLeftLottery", 1);
            // Uses the name(total/left) format that the draw tests compare against.
            TestData.Get<Label>(form, "lblCurrLottery").Text = name + "(" + total + "/" + left + ")";
            // Lays out the result bins. The layout test measures lblBin1 after this call.
            TestData.Call(form, "displayBarsOnLottery");
            TestData.SetField(form, "_currDisplayNo", 0);
        }

        /// <summary>
        /// One press of the space key in the automatic stop mode: the work FormMain_KeyPress does after its check
        /// (startLotterying), then timer1 running out (the checked library call setTi starts it).
        /// </summary>
        private static void Draw(FormMain form)
        {
            // Cleared so that startLotterying starts rolling; the call must return 1.
            TestData.SetField(form, "waitingForLottery", false);
            Assert.Equal(1, TestData.Call(form, "startLotterying"));
            // The tick ends the rolling and records the winner that the caller's assertions then
            // read.
            TestData.Call(form, "timer1_Tick", null, EventArgs.Empty);
        }

        /// <summary>Runs the action, choosing the folder in the folder dialog it shows (Mono's dialog) and OK.</summary>
        private static void ChooseFolder(string dir, Action action)
        {
            // HandleWindow runs the action and passes the window of type DialogForm that it opens
            // to the callback.
            TestData.HandleWindow(action, "DialogForm", form =>
            {
                // The dialog window's owner field holds the FolderBrowserDialog. Its selectedPath
                // is set, and then its OK button is clicked.
                object dialog = form.GetType().GetField("owner", Any).GetValue(form);
                typeof(FolderBrowserDialog).GetField("selectedPath", Any).SetValue(dialog, dir);
                ((Button)typeof(FolderBrowserDialog).GetField("okButton", Any).GetValue(dialog)).PerformClick();
            });
        }
    }
}
