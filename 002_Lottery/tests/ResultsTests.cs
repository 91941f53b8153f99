using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lottery.Tests
{
    public class ResultsTests
    {
        private const string RedListXml = "<?xml version=\"1.0\" standalone=\"yes\"?><newRedlist xmlns=\"urn:newRedlist-schema\">"
            + "<redList><id>2</id><lotteryType>2</lotteryType><lotteried>1</lotteried></redList>"
            + "<redList><id>3</id><lotteryType>1</lotteryType><lotteried>1</lotteried></redList></newRedlist>";

        // Three people; 人员3 won 一等奖 (id 1), 人员2 won 二等奖 (id 2).
        private static FormMain StartWithWinners(TestData data)
        {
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
                Action<Form> read = f =>
                {
                    foreach (DataGridViewRow row in TestData.Get<DataGridView>(f, "dGridCheckLotteried").Rows)
                        rows.Add(row.Cells[0].Value + "," + row.Cells[1].Value + "," + row.Cells[2].Value);
                };
                Modal(() => TestData.Call(form, "menuItem18_Click", null, EventArgs.Empty), Window("FormViewWinners", read));
                Assert.Empty(rows);

                data.Sql("update users set lottery=1 where id='3'");
                data.Sql("update users set lottery=2 where id='2'");
                Modal(() => TestData.Call(form, "menuItem18_Click", null, EventArgs.Empty), Window("FormViewWinners", read));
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
                Assert.Equal(new[] { R("mbxExportLotteryResultSucc") }, Export(data, form, path, DialogResult.OK));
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
                File.WriteAllText(path, "");
                // held open by "another program" (as root, a read-only file would still be written);
                // Yes to the file dialog's overwrite question
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.Equal(R("mbxExportFileLocked"), Export(data, form, path, DialogResult.Yes, DialogResult.OK)[1]);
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
                List<string> texts = new List<string>();
                Modal(() => TestData.Call(form, "menuItem12_Click", null, EventArgs.Empty), Box(DialogResult.No, texts));
                Assert.Equal(2L, data.Sql("select count(*) from users where lottery<>0"));
                Assert.Equal(new[] { "1", "1" }, Flags(data));

                Modal(() => TestData.Call(form, "menuItem12_Click", null, EventArgs.Empty), Box(DialogResult.Yes, texts), Box(DialogResult.OK, texts));
                Assert.Equal(R("mbxClearLotteryInfoSucc"), texts[2]);
                Assert.Equal(0L, data.Sql("select count(*) from users where lottery<>0"));
                Assert.Equal(3, TestData.Get<int>(form, "currNoLotteryNum"));
                Assert.Equal(0, TestData.Get<int>(form, "totalLotteried"));
                Assert.Equal(new[] { "1", "2", "3" }, form.noLotteryList);
                Assert.Equal(new[] { "0", "0" }, Flags(data));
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
                List<string> texts = new List<string>();
                Modal(() => TestData.Call(form, "menuItem26_Click", null, EventArgs.Empty), Window("FormSetRedList", f =>
                {
                    AddFirstTwo(f, 1);
                    TestData.Get<DataGridView>(f, "dGridRed").Rows[0].Selected = true;
                    TestData.Get<Button>(f, "btnRemove").PerformClick();
                }), Box(DialogResult.Yes, texts));
                Assert.Equal(new[] { R("mbxSaveCurrentRedlistSettings") }, texts);

                // read as the withdraw (FormMain.4.cs) reads it
                XmlDocument doc = new XmlDocument();
                doc.Load("../../redList.xml");
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("rd", "urn:newRedlist-schema");
                Assert.Null(doc.DocumentElement.SelectSingleNode("descendant::rd:redList[rd:id='1']", ns));
                XmlNode entry = doc.DocumentElement.SelectSingleNode("descendant::rd:redList[rd:id='2']", ns);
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
                List<string> texts = new List<string>();
                Modal(() => TestData.Call(form, "menuItem26_Click", null, EventArgs.Empty), Window("FormSetRedList", f =>
                {
                    TestData.Get<Button>(f, "btnAdd").PerformClick();
                    AddFirstTwo(f, 0);
                    Assert.Equal(3, TestData.Get<DataGridView>(f, "dGridAll").Rows.Count);
                }), Box(DialogResult.OK, texts), Box(DialogResult.OK, texts));
                Assert.Equal(new[] { R("redListSelectNull"), R("mbxRedListNumExceedLotteryNum1") + "一等奖"
                    + R("mbxRedListNumExceedLotteryNum2") + "1" + R("mbxRedListNumExceedLotteryNum3") }, texts);
                Assert.Empty(Flags(data));
                form.Close();
            }
        }

        private static string R(string name)
        {
            return new ResourceManager("Lottery.Properties.Resources", typeof(FormMain).Assembly).GetString(name);
        }

        // In the red list window: the first two participants, the prize type at that index, ">>".
        private static void AddFirstTwo(Form f, int type)
        {
            DataGridView all = TestData.Get<DataGridView>(f, "dGridAll");
            all.Rows[0].Selected = true;
            all.Rows[1].Selected = true;
            TestData.Get<ComboBox>(f, "cmbLotteryType").SelectedIndex = type;
            TestData.Get<Button>(f, "btnAdd").PerformClick();
        }

        // Exports through the menu handler into path, answering the message boxes that follow; returns their texts.
        private static List<string> Export(TestData data, FormMain form, string path, params DialogResult[] answers)
        {
            // Mono's file dialog starts in the folder it was last in, an earlier test's deleted copy
            TestData.Get<SaveFileDialog>(form, "saveDl").InitialDirectory = data.Root;
            List<string> texts = new List<string>();
            List<Tuple<string, Action<Form>>> steps = new List<Tuple<string, Action<Form>>> { SaveAs(path) };
            foreach (DialogResult answer in answers)
                steps.Add(Box(answer, texts));
            Modal(() => form.menuItem5_Click(null, EventArgs.Empty), steps.ToArray());
            return texts;
        }

        // The drawn flags (third child) of the entries of the copy's redList.xml.
        private static List<string> Flags(TestData data)
        {
            List<string> flags = new List<string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(data.Root, "redList.xml"));
            foreach (XmlNode entry in doc.DocumentElement.ChildNodes)
                flags.Add(entry.ChildNodes[2].InnerText);
            return flags;
        }

        // Runs the action while a timer deals, in order, with the modal windows it opens (each step:
        // the window's type name and what to do with it); every step must have been used.
        private static void Modal(Action action, params Tuple<string, Action<Form>>[] steps)
        {
            int next = 0;
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (next < steps.Length && f.Visible && !done.Contains(f) && f.GetType().Name == steps[next].Item1)
                    {
                        Form target = f;
                        Action<Form> act = steps[next++].Item2;
                        done.Add(f);
                        // after the tick, so that the windows the step opens get their ticks
                        f.BeginInvoke((MethodInvoker)delegate { act(target); });
                        break;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            Assert.Equal(steps.Length, next);
        }

        private static Tuple<string, Action<Form>> Window(string type, Action<Form> act)
        {
            return Tuple.Create<string, Action<Form>>(type, f => { act(f); f.Close(); });
        }

        private static Tuple<string, Action<Form>> Box(DialogResult answer, List<string> texts)
        {
            return Tuple.Create<string, Action<Form>>("MessageBoxForm", f =>
            {
                texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = answer;
            });
        }

        // Mono's file dialog: types the path into its file name box and presses its Save button.
        private static Tuple<string, Action<Form>> SaveAs(string path)
        {
            return Tuple.Create<string, Action<Form>>("DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            });
        }
    }
}
