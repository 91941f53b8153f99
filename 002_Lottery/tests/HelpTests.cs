/*
 * Covers the help features of FormMain: the FormHelp search assistant and its paging, the manual
 * page, the FormUserGuide texts and its start-up choice, the menu links, the about box and the
 * online upgrade prompt. Message boxes are answered through TestData.AnswerMessageBoxes, which
 * returns the texts they showed. Opened links come back as strings from data.OpenedWithHostOpener.
 * Modal windows are driven from within TestData.HandleWindow callbacks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lottery.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpAssistantOpensBottomRightPagesMatchingQuestionsAndOpensTheAnchor()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain form = data.Start();
                TestData.Call(form, "menuItem6_Click", null, EventArgs.Empty);
                FormHelp help = Application.OpenForms.OfType<FormHelp>().Single();
                // The assistant opens in the bottom-right corner of the main form: its location is
                // the form size minus its own size.
                Assert.Equal(new System.Drawing.Point(form.Width - help.Width, form.Height - help.Height), help.Location);

                TestData.Get<TextBox>(help, "txtSearch").Text = "抽奖";
                TestData.Call(help, "btnOk_Click", null, EventArgs.Empty);
                // A page shows four questions. Searching "抽奖" matches six, so this page is full
                // and the next-page link shows.
                Assert.Equal(new[] { "* 如何导入抽奖人员？", "* 如何逐个添加或删除抽奖人员？", "* 如何为抽奖人员拍照登记？", "* 如何选择照片抽奖或号码抽奖？" }, Contents(help));
                Assert.True(TestData.Get<LinkLabel>(help, "linkLblNextPage").Visible);
                TestData.Call(help, "linkLblNextPage_LinkClicked", null, null);
                // Page two holds the remaining two matches, with the other two links blank. The
                // next link hides there, and the previous-page link shows.
                Assert.Equal(new[] { "* 如何开始和停止抽奖？", "* 如何验证抽奖算法的公平性？", "", "" }, Contents(help));
                Assert.False(TestData.Get<LinkLabel>(help, "linkLblNextPage").Visible);
                Assert.True(TestData.Get<LinkLabel>(help, "linkLblLastPage").Visible);

                LinkLabel first = TestData.Get<LinkLabel>(help, "linkLblContent1");
                // The first link on page two opens help.htm at anchor _Toc107, and the next
                // assertion checks that this anchor is the heading of question 7.
                string opened = data.OpenedWithHostOpener(() => TestData.Call(help, "linkLblContent_LinkClicked", first, new LinkLabelLinkClickedEventArgs(first.Links[0])));
                Assert.Equal("file://" + data.Root + "/help/help.htm#_Toc107", opened);
                Assert.Contains("<h2 id=\"_Toc107\">7. 如何开始和停止抽奖？</h2>", File.ReadAllText(Path.Combine(data.Root, "help/help.htm")));
                help.Close();
                form.Close();
            }
        }

        [Fact]
        public void HelpAssistantListsNothingForAWordInNoQuestion()
        {
            using (TestData data = new TestData())
            {
                // FormHelp only needs a size, so it can be tested without a main form.
                FormHelp help = new FormHelp(new System.Drawing.Size(1280, 1024));
                help.Show();
                TestData.Get<TextBox>(help, "txtSearch").Text = "红包";
                TestData.Call(help, "btnOk_Click", null, EventArgs.Empty);
                // A word found in no question leaves all four links blank and no next page.
                Assert.Equal(new[] { "", "", "", "" }, Contents(help));
                Assert.False(TestData.Get<LinkLabel>(help, "linkLblNextPage").Visible);
                help.Close();
            }
        }

        [Fact]
        public void ManualOpensTheHelpPageOrSaysItIsNotFound()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain form = data.Start();
                // The manual opens help.htm under the data root as a file URL. Once the file is
                // deleted, the same menu shows mbxHelpFileNotFound instead.
                Assert.Equal("file://" + data.Root + "/help/help.htm", data.OpenedWithHostOpener(() => TestData.Call(form, "menuItem22_Click", null, EventArgs.Empty)));
                File.Delete(Path.Combine(data.Root, "help/help.htm"));
                Assert.Equal(TestData.ResourceText("mbxHelpFileNotFound"),
                             TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem22_Click", null, EventArgs.Empty), DialogResult.OK).Single());
                form.Close();
            }
        }

        [Fact]
        public void UserGuideShowsTheTextsInTurnAndItsChoiceDecidesTheStartUp()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain form = data.Start();
                string[] shown = new string[2];
                // The guide is modal, so its text is read, Next is pressed and the start-up box is
                // ticked inside the callback before closing.
                TestData.HandleWindow(() => TestData.Call(form, "menuItem11_Click", null, EventArgs.Empty), "FormUserGuide", guide =>
                {
                    shown[0] = TestData.Get<Label>(guide, "lblContent").Text;
                    TestData.Call(guide, "btnNext_Click", null, EventArgs.Empty);
                    shown[1] = TestData.Get<Label>(guide, "lblContent").Text;
                    TestData.Get<CheckBox>(guide, "chkShowAtStart").Checked = true;
                    guide.Close();
                });
                form.Close();
                string[] texts = Enumerable.Range(1, 5).Select(i => TestData.ResourceText("userGuideContent" + i)).ToArray();
                // Next moves through userGuideContent1 to 5 and wraps around. For example, from
                // content5 (index 4), (4 + 1) % 5 = 0 gives content1.
                Assert.Equal(texts[(Array.IndexOf(texts, shown[0]) + 1) % 5], shown[1]);
                // Ticking the box saves userGuideShow as true in Settings.xml.
                Assert.Contains("<userGuideShow>true</userGuideShow>", File.ReadAllText(Path.Combine(data.Root, "Settings.xml")));

                string atStart = null;
                // Because of that setting, the next start shows the guide from content1. Unticking
                // it there means the third start shows no guide, so atStart stays null.
                TestData.HandleWindow(() => data.Start().Close(), "FormUserGuide", guide =>
                {
                    atStart = TestData.Get<Label>(guide, "lblContent").Text;
                    TestData.Get<CheckBox>(guide, "chkShowAtStart").Checked = false;
                    guide.Close();
                });
                Assert.Equal(TestData.ResourceText("userGuideContent1"), atStart);

                atStart = null;
                TestData.HandleWindow(() => data.Start().Close(), "FormUserGuide", guide => { atStart = "opened"; guide.Close(); });
                Assert.Null(atStart);
            }
        }

        [Fact]
        public void LinksOpenTheirAddressesAndAboutShowsNameAndVersion()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain form = data.Start();
                string[,] links = { { "menuItem35_Click", "howToBuy" }, { "menuItem31_Click", "obberioWebSite" },
                                    { "menuItem32_Click", "recommendCoaditor" }, { "menuItem16_Click", "recommendTimer" },
                                    { "menuItem17_Click", "recommendImageComposer" }, { "menuItem_rec_BidAssist_Click", "recommendBidAissist" },
                                    { "menuItem_rec_TableArranger_Click", "recommendTableArranger" } };
                // Each menu handler must open the address stored under its resource key.
                for (int i = 0; i < links.GetLength(0); i++)
                    Assert.Equal(TestData.ResourceText(links[i, 1]), data.OpenedWithHostOpener(() => TestData.Call(form, links[i, 0], null, EventArgs.Empty)));
                // The about box shows the program name and the version 1.0.0.0.
                Assert.Equal("抽奖 1.0.0.0",
                             TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem20_Click", null, EventArgs.Empty), DialogResult.OK).Single());
                form.Close();
            }
        }

        [Fact]
        public void OnlineUpgradeSaysUpToDateOrAsksForANewerVersionAndOnlyYesSetsRunUpdate()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                string versionFile = Path.Combine(data.Root, "version.txt");
                File.WriteAllText(versionFile, "1.0.0.0\n");
                FormMain form = data.Start();
                try
                {
                    Assert.Contains("已是最新版本",
                                    TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem34_Click", null, EventArgs.Empty), DialogResult.OK).Single());
                    // A newer version makes the prompt name it. Answering No leaves runUpdate[0]
                    // as "false", and only Yes sets it to "true".
                    File.WriteAllText(versionFile, "1.2.0.0\n");
                    Assert.Contains("1.2.0.0",
                                    TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem34_Click", null, EventArgs.Empty), DialogResult.No).Single());
                    Assert.Equal("false", FormMain.runUpdate[0]);
                    TestData.AnswerMessageBoxes(() => TestData.Call(form, "menuItem34_Click", null, EventArgs.Empty), DialogResult.Yes);
                    Assert.Equal("true", FormMain.runUpdate[0]);
                }
                finally
                {
                    // runUpdate is static, so it is reset for later tests even if an assertion
                    // fails.
                    FormMain.runUpdate[0] = "false";
                    form.Close();
                }
            }
        }

        private static string[] Contents(FormHelp help)
        {
            // The texts of the four question links on the current page, blank where the page has
            // fewer.
            return Enumerable.Range(1, 4).Select(i => TestData.Get<LinkLabel>(help, "linkLblContent" + i).Text).ToArray();
        }
    }
}
