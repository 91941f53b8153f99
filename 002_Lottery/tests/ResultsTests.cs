/*
 * Drives the main window's winner list, export, clearing, withdrawal and red list through its menu
 * handlers. Each test runs on a fresh TestData copy with two prizes: 一等奖, with 1 to draw, and 二等奖,
 * with 2 to draw. TestData's timers answer the windows and message boxes that the handlers show
 * modally. HandleWindow acts on the opened window, and AnswerMessageBoxes returns the box texts in
 * order, so an expectation is a list of those texts. Results are checked in the copy's database
 * through Sql, and in its redList.xml either through Flags or by XPath in the red list's
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lottery.Tests
{
    public class ResultsTests
    {
        /// <summary>
        /// Two red list entries, participant 2 for prize 2 and participant 3 for prize 1, both with
        /// drawn flag 1. Tests that need flags to reset write this over the copy's redList.xml
        /// before startup.
        /// </summary>
        private const string RedListXml = "<?xml version=\"1.0\" standalone=\"yes\"?><newRedlist xmlns=\"urn:newRedlist-schema\">"
            + "<redList><id>2</id><lotteryType>2</lotteryType><lotteried>1</lotteried></redList>"
            + "<redList><id>3</id><lotteryType>1</lotteryType><lotteried>1</lotteried></redList></newRedlist>";

        // Three people; 人员3 won 一等奖 (id 1), 人员2 won 二等奖 (id 2).
        private static FormMain StartWithWinners(TestData data)
        {
            // Prize totals 1 and 2 make 3 to draw; after the two updates below, only participant 1
            // is left undrawn.
            data.People(3, "一等奖", 1, 1, "二等奖", 1, 2);
            data.Sql("update users set lottery=1 where id='3'");
            data.Sql("update users set lottery=2 where id='2'");
            return data.Start();
        }

        [Fact]
        public void ViewWinnersListsIdNameAndPrizeOrAnEmptyList()
        {
            using (TestData data = new TestData())
            {
                data.People(3, "一等奖", 1, 1, "二等奖", 1, 2);
                FormMain form = data.Start();
                List<string> rows = new List<string>();
                // Each call opens the winners window from the menu, adds one "id,name,prize"
                // string per grid row and closes the window; rows is never cleared between calls.
                Action view = () => Assert.True(TestData.HandleWindow(() => TestData.Call(form, "menuItem18_Click", null, EventArgs.Empty), "FormViewWinners", f =>
                {
                    foreach (DataGridViewRow row in TestData.Get<DataGridView>(f, "dGridCheckLotteried").Rows)
                        rows.Add(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value);
                    f.Close();
                }));
                view();
                // Nobody holds a prize yet, so the grid has no rows.
                Assert.Empty(rows);

                data.Sql("update users set lottery=1 where id='3'");
                data.Sql("update users set lottery=2 where id='2'");
                view();
                // Only the second view added rows, and the expected order puts the 一等奖 winner
                // before the 二等奖 winner rather than ordering by participant id.
                Assert.Equal(new[] { "3,人员3,一等奖", "2,人员2,二等奖" }, rows);
                form.Close();
            }
        }

        [Fact]
        public void ExportWritesTheWinnersAsTabSeparatedTextAndSaysSo()
        {
            using (TestData data = new TestData())
            {
                FormMain form = StartWithWinners(data);
                string path = Path.Combine(data.Root, "winners.xls");
                // Exactly one box, the success message, answered OK.
                Assert.Equal(new[] { TestData.ResourceText("mbxExportLotteryResultSucc") }, Export(data, form, path, DialogResult.OK));
                // The .xls file is UTF-16 text: a header line, then one tab-separated line per
                // winner, in the same order as the winners window.
                Assert.Equal(new[] { "编号\t姓名\t奖项", "3\t人员3\t一等奖", "2\t人员2\t二等奖" }, File.ReadAllLines(path, Encoding.Unicode));
                form.Close();
            }
        }

        [Fact]
        public void ExportToAFileThatCannotBeWrittenShowsFileLocked()
        {
            using (TestData data = new TestData())
            {
                FormMain form = StartWithWinners(data);
                string path = Path.Combine(data.Root, "winners.xls");
                // The file must already exist so that the save dialog asks about overwriting, and
                // that question takes the first answer, Yes.
                File.WriteAllText(path, "");
                // held open by "another program" (as root, a read-only file would still be written);
                // Yes to the file dialog's overwrite question
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.Equal(TestData.ResourceText("mbxExportFileLocked"), Export(data, form, path, DialogResult.Yes, DialogResult.OK)[1]);
                form.Close();
            }
        }

        [Fact]
        public void ClearResultsAfterYesResetsWinnersUndrawnListAndRedListFlags()
        {
            using (TestData data = new TestData())
            {
                File.WriteAllText(Path.Combine(data.Root, "redList.xml"), RedListXml);
                FormMain form = StartWithWinners(data);
                // Answering No to the confirmation leaves both winners and both red list flags as
                // they were, with a single box shown.
                List<string> texts = TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem12_Click", null, EventArgs.Empty), DialogResult.No);
                Assert.Single(texts);
                Assert.Equal(2L, data.Sql("select count(*) from users where lottery<>0"));
                Assert.Equal(new[] { "1", "1" }, Flags(data));

                // Yes confirms and OK closes the result box, so texts[1] is the second
                // confirmation and texts[2] is the result text.
                texts.AddRange(TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem12_Click", null, EventArgs.Empty), DialogResult.Yes, DialogResult.OK));
                Assert.Equal(TestData.ResourceText("mbxClearLotteryInfoSucc"), texts[2]);
                Assert.Equal(0L, data.Sql("select count(*) from users where lottery<>0"));
                // All three participants are undrawn again, and the drawn count is back to zero.
                Assert.Equal(3, TestData.Get<int>(form, "currNoLotteryNum"));
                Assert.Equal(0, TestData.Get<int>(form, "totalLotteried"));
                // The undrawn list is rebuilt in id order.
                Assert.Equal(new[] { "1", "2", "3" }, form.noLotteryList);
                // The entries stay in redList.xml; only their drawn flags go back to 0.
                Assert.Equal(new[] { "0", "0" }, Flags(data));
                form.Close();
            }
        }

        [Fact]
        public void WithdrawIsRefusedInTheWaitingStateAndByTheRegistrationCheck()
        {
            using (TestData data = new TestData())
            {
                FormMain form = StartWithWinners(data);
                // Starts as true, so the False assertion proves that the call really returned
                // false.
                bool withdrawn = true;
                // lblCurrLottery is hidden after startup, and in that state the method shows one
                // box and returns false without changing anything.
                List<string> texts = TestData.AnswerMessageBoxes(() => withdrawn = (bool)TestData.Call(form, "withDrawLatestLotteryResult"), DialogResult.OK);
                Assert.False(withdrawn);
                Assert.Equal(TestData.ResourceText("mbxRedrawInWaitingLotteryState"), texts.Single());

                // While a prize is being drawn: with no key the registration check refuses, the winner stays.
                TestData.Get<Label>(form, "lblCurrLottery").Visible = true;
                // Invoke through reflection wraps the method's exception in a
                // TargetInvocationException, so the real exception is InnerException.
                TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => TestData.Call(form, "withDrawLatestLotteryResult"));
                Assert.IsType<NotSupportedException>(refused.InnerException);
                // Sql returns SQLite integers as long, hence 2L; participant 2 still holds prize
                // 2.
                Assert.Equal(2L, data.Sql("select lottery from users where id='2'"));
                form.Close();
            }
        }

        [Fact]
        public void ClearRedListLeavesNoEntries()
        {
            using (TestData data = new TestData())
            {
                File.WriteAllText(Path.Combine(data.Root, "redList.xml"), RedListXml);
                FormMain form = StartWithWinners(data);
                form.clearRedList();
                DataSet redList = new DataSet();
                // Reading ../../redList.xml from bin/Debug reaches the same copy. An emptied list
                // may load with no table at all, so both shapes are accepted.
                redList.ReadXml("../../redList.xml");
                Assert.True(redList.Tables.Count == 0 || redList.Tables[0].Rows.Count == 0);
                Assert.Empty(Flags(data));
                form.Close();
            }
        }

        [Fact]
        public void RedListWindowPutsChosenPeopleWithTheirPrizeIntoRedListAndTakesThemOut()
        {
            using (TestData data = new TestData())
            {
                FormMain form = StartWithWinners(data);
                List<string> texts = TestData.AnswerMessageBoxes(() => Assert.True(TestData.HandleWindow(() => TestData.Call(form, "menuItem26_Click", null, EventArgs.Empty), "FormSetRedList", f =>
                {
                    // Puts the participants in rows 0 and 1 on the red list for prize index 1,
                    // 二等奖, whose total of 2 admits both.
                    AddFirstTwo(f, 1);
                    TestData.Get<DataGridView>(f, "dGridRed").Rows[0].Selected = true;
                    // Removes the first red list row again, so only the second person stays on the
                    // list.
                    TestData.Get<Button>(f, "btnRemove").PerformClick();
                    f.Close();
                })), DialogResult.Yes);
                // Closing the window asks whether to save, and the single Yes answer makes it
                // write redList.xml.
                Assert.Equal(new[] { TestData.ResourceText("mbxSaveCurrentRedlistSettings") }, texts);

                // read as the withdraw (FormMain.4.cs) reads it
                XmlDocument doc = new XmlDocument();
                doc.Load("../../redList.xml");
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("rd", "urn:newRedlist-schema");
                // The file uses a default namespace, so the XPath needs the rd prefix bound to it
                // to match any element.
                Assert.Null(doc.DocumentElement.SelectSingleNode("descendant::rd:redList[rd:id='1']", ns));
                XmlNode entry = doc.DocumentElement.SelectSingleNode("descendant::rd:redList[rd:id='2']", ns);
                // Child 1 is the prize type and child 2 the drawn flag, which is 0 for a newly
                // added entry.
                Assert.Equal("2", entry.ChildNodes[1].InnerText);
                Assert.Equal("0", entry.ChildNodes[2].InnerText);
                Assert.Single(doc.DocumentElement.ChildNodes);
                form.Close();
            }
        }

        [Fact]
        public void RedListWindowRefusesNobodyChosenAndMorePeopleThanThePrizeTotal()
        {
            using (TestData data = new TestData())
            {
                FormMain form = StartWithWinners(data);
                List<string> texts = TestData.AnswerMessageBoxes(() => Assert.True(TestData.HandleWindow(() => TestData.Call(form, "menuItem26_Click", null, EventArgs.Empty), "FormSetRedList", f =>
                {
                    // Add with nothing selected gives the first refusal box.
                    TestData.Get<Button>(f, "btnAdd").PerformClick();
                    // Two people for 一等奖, whose total is 1, give the second box. Its text is three
                    // resource texts joined around the prize name and that total.
                    AddFirstTwo(f, 0);
                    // Both refusals left every participant in the full list.
                    Assert.Equal(3, TestData.Get<DataGridView>(f, "dGridAll").Rows.Count);
                    f.Close();
                })), DialogResult.OK);
                Assert.Equal(new[] { TestData.ResourceText("redListSelectNull"), TestData.ResourceText("mbxRedListNumExceedLotteryNum1") + "一等奖"
                    + TestData.ResourceText("mbxRedListNumExceedLotteryNum2") + "1" + TestData.ResourceText("mbxRedListNumExceedLotteryNum3") }, texts);
                // Only the two refusal boxes appeared, so closing asked nothing, and the red list
                // file still has no entries.
                Assert.Empty(Flags(data));
                form.Close();
            }
        }

        // In the red list window: the first two participants, the prize type at that index, ">>".
        private static void AddFirstTwo(Form f, int type)
        {
            // type indexes the prize combo box: 0 is 一等奖 and 1 is 二等奖 in these tests.
            DataGridView all = TestData.Get<DataGridView>(f, "dGridAll");
            all.Rows[0].Selected = true;
            all.Rows[1].Selected = true;
            TestData.Get<ComboBox>(f, "cmbLotteryType").SelectedIndex = type;
            TestData.Get<Button>(f, "btnAdd").PerformClick();
        }

        // Exports through the menu handler into path, answering the message boxes that follow in turn; returns their texts.
        private static List<string> Export(TestData data, FormMain form, string path, params DialogResult[] answers)
        {
            // Mono's file dialog starts in the folder it was last in, an earlier test's deleted copy
            TestData.Get<SaveFileDialog>(form, "saveDl").InitialDirectory = data.Root;
            // HandleWindow waits for Mono's DialogForm, which hosts the save dialog. The boxes
            // shown after the dialog closes are answered in the given order.
            List<string> texts = TestData.AnswerMessageBoxes(() => Assert.True(TestData.HandleWindow(() => form.menuItem5_Click(null, EventArgs.Empty), "DialogForm", f =>
            {
                // Mono's file dialog: types the path into its file name box and presses its Save button
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            })), answers);
            // Each answer must be used by exactly one box, so a missing or extra message fails
            // here.
            Assert.Equal(answers.Length, texts.Count);
            return texts;
        }

        // The drawn flags (third child) of the entries of the copy's redList.xml.
        private static List<string> Flags(TestData data)
        {
            // Loads by the absolute path under Root, the same file the program reaches as
            // ../../redList.xml.
            List<string> flags = new List<string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(data.Root, "redList.xml"));
            // Each child of the root element is one entry, so a list with no entries yields an
            // empty result.
            foreach (XmlNode entry in doc.DocumentElement.ChildNodes)
                flags.Add(entry.ChildNodes[2].InnerText);
            return flags;
        }
    }
}
