/*
 * Exercises the setup windows for prize types, participants, options, default settings and screen
 * resolution. Each window is created against a started FormMain, its grids and controls are filled
 * directly, and its private handlers are invoked through reflection. Saved results are checked in
 * the copy's database, in Settings.xml through TestData.ReadSetting, and in fields of the main
 * window. Where a save is refused, the last message box text names the rule broken, and the stored
 * data is compared with its state before the attempt.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lottery.Tests
{
    public class SetupTests
    {
        /// <summary>
        /// Invokes an event handler by name with a null sender and empty event args, as the form's
        /// own wiring would.
        /// </summary>
        private static void Click(object form, string handler)
        {
            TestData.Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>An appSettings value of the program's app.config (the tests run with it).</summary>
        private static string Default(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return config.SelectSingleNode("//appSettings/add[@key='" + key + "']/@value").Value;
        }

        /// <summary>Opens the prize-type window and adds a row with the given values through its Add button.</summary>
        private static FormSetLotType OpenLotType(FormMain main, int people, params object[][] rows)
        {
            FormSetLotType f = new FormSetLotType(people, main);
            f.Show();
            // The grid is bound to a DataTable, so rows are added and edited in the table, not in
            // grid cells.
            DataTable types = (DataTable)TestData.Get<DataGridView>(f, "dGridLotteryType").DataSource;
            foreach (object[] row in rows)
            {
                Click(f, "btnAdd_Click");
                // Add appends an empty row, whose values are then replaced whole. The saved rows
                // show the column order: name, pageNumber, enterNumber, totalNumber, timeInterval.
                types.Rows[types.Rows.Count - 1].ItemArray = row;
            }
            return f;
        }

        [Fact]
        public void PrizeTypesAreAddedEditedDeletedAndSavedForTheDraw()
        {
            using (TestData data = new TestData())
            {
                data.People(5);
                FormMain main = data.Start();
                FormSetLotType f = OpenLotType(main, 5, new object[] { "一等奖", 1, 1, 1, 1000 }, new object[] { "二等奖", 2, 2, 3, 1000 }, new object[] { "三等奖", 1, 1, 1, 1000 });
                DataGridView grid = TestData.Get<DataGridView>(f, "dGridLotteryType");
                ((DataTable)grid.DataSource).Rows[1]["totalNumber"] = 4;
                // After 二等奖's total is raised from 3 to 4, the current cell is put on row 2, 三等奖,
                // because deletion acts on the current row.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Click(f, "btnDel_Click");

                // Several boxes may show during the save; the last one is the success message.
                Assert.Equal(TestData.ResourceText("mbxSaveConfigSucc"), TestData.AnswerMessageBoxes(() => Click(f, "btnSave_Click"), DialogResult.OK).Last());
                // Saved rows are numbered 1 and 2 in grid order. Each concatenation reads id,
                // name, pageNumber, enterNumber, totalNumber, timeInterval; for example, 2, 二等奖,
                // 2, 2, 4, 1000.
                Assert.Equal("1一等奖1111000,2二等奖2241000", data.Sql("select group_concat(id||name||pageNumber||enterNumber||totalNumber||timeInterval, ',') from lotteryType"));
                // The main window's draw total is the sum of the saved totals: 1 + 4 = 5.
                Assert.Equal(5, main._totalNeedLotteryNum);
                TestData.Call(main, "setCurrLotteryType", "二等奖");
                // Looking up a prize by name sets the current type to its id, 2 for 二等奖.
                Assert.Equal(2, TestData.Get<int>(main, "currentLotteryType"));
                main.Close();
            }
        }

        /// <summary>
        /// Each case breaks one rule against a stored 二等奖 with total 1 and 5 participants: page
        /// numbers 11 and 0; a total of 5 that, counted with the stored 1, exceeds the
        /// participants; a name already used; and a name of only whitespace.
        /// </summary>
        [Theory]
        [InlineData("一等奖", 11, 1, "mbxIllegalPageNumber")]
        [InlineData("一等奖", 0, 1, "mbxIllegalPageNumber")]
        [InlineData("一等奖", 1, 5, "mbxTooManyLottery")]
        [InlineData("二等奖", 1, 1, "mbxDuplicateLotteryName")]
        [InlineData(" ", 1, 1, "mbxEmptyLotteryType")]
        public void AWrongPrizeTypeIsRefusedAndNothingSaved(string name, int pageNumber, int totalNumber, string message)
        {
            using (TestData data = new TestData())
            {
                data.People(5, "二等奖", 1, 1);
                FormMain main = data.Start();
                FormSetLotType f = OpenLotType(main, 5, new object[] { name, pageNumber, 1, totalNumber, 1000 });

                // The last box names the broken rule.
                Assert.Equal(TestData.ResourceText(message), TestData.AnswerMessageBoxes(() => Click(f, "btnSave_Click"), DialogResult.OK).Last());
                // The table still holds only the stored row, so a refusal writes nothing.
                Assert.Equal("1二等奖", data.Sql("select group_concat(id||name) from lotteryType"));
                main.Close();
            }
        }

        [Fact]
        public void ParticipantsSaveHandsTheTableToSaveLotteryPeople()
        {
            using (TestData data = new TestData())
            {
                data.People(3);
                FormMain main = data.Start();
                FormSetLotParticipator f = new FormSetLotParticipator(main);
                f.Show();
                // The window loads the users table into dGridPeople, with the names in column 1.
                DataGridView grid = TestData.Get<DataGridView>(f, "dGridPeople");
                DataTable people = (DataTable)grid.DataSource;
                Assert.Equal(new[] { "人员1", "人员2", "人员3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                Click(f, "btnAdd_Click");
                // The added row is filled through the bound table; participant 1 is then removed
                // through the current cell.
                people.Rows[3]["id"] = "4";
                people.Rows[3]["name"] = "人员4";
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Click(f, "btnRemove_Click");

                // saveLotteryPeople's licence check refuses on this build by throwing; nothing is written
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => Click(f, "btnSave_Click"));
                // The stack trace shows that the save handler got as far as saveLotteryPeople.
                Assert.Contains("saveLotteryPeople", e.InnerException.StackTrace);
                // CurrentRows leaves out the row marked as deleted, so the unsaved removal and
                // addition are both visible in the table.
                Assert.Equal(new[] { "人员2", "人员3", "人员4" }, people.Select("", "", DataViewRowState.CurrentRows).Select(r => r["name"].ToString()));
                // The users table still has the original three ids.
                Assert.Equal("1,2,3", data.Sql("select group_concat(id) from users"));
                main.Close();
            }
        }

        [Fact]
        public void AParticipantWithoutIdIsRefusedBeforeSaving()
        {
            using (TestData data = new TestData())
            {
                data.People(1);
                FormMain main = data.Start();
                FormSetLotParticipator f = new FormSetLotParticipator(main);
                f.Show();
                // The new row gets a name but no id.
                Click(f, "btnAdd_Click");
                ((DataTable)TestData.Get<DataGridView>(f, "dGridPeople").DataSource).Rows[1]["name"] = "人员2";

                Assert.Equal(TestData.ResourceText("mbxNewPeopleEmptyNameOrID"),
                             TestData.AnswerMessageBoxes(() => Click(f, "btnSave_Click"), DialogResult.OK).Last());
                // The refusal comes before any write, so the users table keeps its one row.
                Assert.Equal(1L, data.Sql("select count(*) from users"));
                main.Close();
            }
        }

        [Fact]
        public void OptionsOkSavesTheChoicesEvenWithTheirTabsHidden()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain main = data.Start();
                FormOptions f = new FormOptions(main);
                f.Show();
                // An absolute path to an image inside the copy, so the same text is expected back
                // as idBack.
                string idBack = Path.GetFullPath("../../img/standBy.jpg");
                TestData.Get<TextBox>(f, "txtTipContent").Text = "公司年会";
                TestData.Get<TextBox>(f, "txtSet5").Text = idBack;
                // Speed index 1 is saved as rollingImgSpeed 50.
                TestData.Get<ComboBox>(f, "cbxRollingImg").SelectedIndex = 1;
                // The manual-stop radio button is saved as stopLotteryMode "manual", both in the
                // file and in the main window's field.
                TestData.Get<RadioButton>(f, "radBtnHitOpen").Checked = true;
                // None of these controls' tabs was selected first, so saving must read them
                // whichever tab is showing.
                TestData.Call(f, "linkLblOk_LinkClicked", null, null);

                Assert.Equal("公司年会", TestData.ReadSetting("gameTitleContent"));
                Assert.Equal(idBack, TestData.ReadSetting("idBack"));
                Assert.Equal("50", TestData.ReadSetting("rollingImgSpeed"));
                Assert.Equal("manual", TestData.ReadSetting("stopLotteryMode"));
                Assert.Equal("manual", main._stopLotteryMode);
                main.Close();
            }
        }

        [Fact]
        public void AFontColourPickedInOptionsIsShownAgainAfterARestart()
        {
            using (TestData data = new TestData())
            {
                data.People(2, "一等奖", 1, 1);
                FormMain main = data.Start();
                FormOptions f = new FormOptions(main);
                f.Show();
                // what the number font button keeps after the font dialog: a colour that has no name
                Color picked = Color.FromArgb(255, 128, 0, 0);
                // The font and colour fields are set directly, in place of going through the font
                // dialog.
                TestData.SetField(f, "_fontNumberBar", new Font("WenQuanYi Zen Hei", 20f));
                TestData.SetField(f, "_fontColor_NumberBar", picked);
                TestData.Call(f, "linkLblOk_LinkClicked", null, null);
                main.Close();

                // A new main window is started on the same copy, and it must show the saved colour
                // on lblID.
                main = data.Start();
                // Compared by ARGB because Color equality also compares whether a colour is named,
                // and the colour read back may differ in that respect.
                Assert.Equal(picked.ToArgb(), TestData.Get<Label>(main, "lblID").ForeColor.ToArgb());
                main.Close();
            }
        }

        [Fact]
        public void ThePhotoPreviewInOptionsShowsThePhotosOnlyFromTheWindowsOwnThread()
        {
            using (TestData data = new TestData())
            {
                data.People(1);
                FormMain main = data.Start();
                FormOptions f = new FormOptions(main);
                f.Show();
                // The preview needs its tab selected and the photo-switch opening effect chosen.
                TestData.Get<TabControl>(f, "tabControl1").SelectedTab = TestData.Get<TabPage>(f, "tabPage3");
                TestData.Get<RadioButton>(f, "radBtnOpeningEffect_PhotoSwitch").Checked = true;
                Button preview = TestData.Get<Button>(f, "btnPreview");
                // Pumps the message loop for about half a second (10 × 50 ms), so that the
                // preview's work can run and post its results back.
                Action wait = () => { for (int i = 0; i < 10; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); } };
                // Makes any access to a control from another thread throw, so a preview that set
                // the picture box off the form's thread would fail.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    preview.PerformClick();
                    wait();
                    // The first click started the preview, which has put a photo into the picture
                    // box.
                    Assert.NotNull(TestData.Get<PictureBox>(f, "picBoxPreviewOpeningEffect").BackgroundImage);
                    // stop, start again and stop before the loop wakes up: one preview runs, and it ends
                    preview.PerformClick();
                    preview.PerformClick();
                    preview.PerformClick();
                    wait();
                    // The button is back to its start text and the previewing flag is off, so no
                    // preview is still running.
                    Assert.Equal("开始预览", preview.Text);
                    Assert.False(TestData.Get<bool>(f, "_previewingOpeningEffect"));
                }
                finally
                {
                    // The setting is static and would otherwise carry into later tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void OptionsCancelLeavesSettingsAsTheyWere()
        {
            using (TestData data = new TestData())
            {
                data.People(1);
                FormMain main = data.Start();
                // Settings.xml as copied, kept to compare character by character after the cancel.
                string before = File.ReadAllText("../../Settings.xml");
                FormOptions f = new FormOptions(main);
                f.Show();
                TestData.Get<TextBox>(f, "txtTipContent").Text = "公司年会";
                TestData.Get<RadioButton>(f, "radBtnHitOpen").Checked = true;
                // Controls were changed, but cancel must write nothing.
                TestData.Call(f, "linkLblCancel_LinkClicked", null, null);

                Assert.Equal(before, File.ReadAllText("../../Settings.xml"));
                main.Close();
            }
        }

        [Fact]
        public void OptionsRefuseAnEnterNumberAbovePageNumberAndAPhotoCountThatIsNoNumber()
        {
            using (TestData data = new TestData())
            {
                // 一等奖 has pageNumber 1 and total 2; People stores its enterNumber as 1.
                data.People(2, "一等奖", 1, 2);
                FormMain main = data.Start();
                string before = File.ReadAllText("../../Settings.xml");
                FormOptions f = new FormOptions(main);
                f.Show();
                ((DataTable)TestData.Get<DataGridView>(f, "dGridType").DataSource).Rows[0]["enterNumber"] = 2;

                // enterNumber 2 is above pageNumber 1, so OK is refused, and neither the settings
                // file nor the stored enterNumber changes.
                Assert.Equal(TestData.ResourceText("mbxIllegalEnterNumber"),
                             TestData.AnswerMessageBoxes(() => TestData.Call(f, "linkLblOk_LinkClicked", null, null), DialogResult.OK).Last());
                Assert.Equal(before, File.ReadAllText("../../Settings.xml"));
                Assert.Equal(1L, data.Sql("select enterNumber from lotteryType"));

                ((DataTable)TestData.Get<DataGridView>(f, "dGridType").DataSource).Rows[0]["enterNumber"] = 1;
                TestData.Get<TextBox>(f, "txtTipContent").Text = "公司年会";
                // With enterNumber valid again, a photo count that is not a number is refused in
                // turn, with the settings file still unchanged.
                TestData.Get<TextBox>(f, "txtSwitchLeastPhoto").Text = "三";
                Assert.Equal(TestData.ResourceText("mbxIllegalContent"),
                             TestData.AnswerMessageBoxes(() => TestData.Call(f, "linkLblOk_LinkClicked", null, null), DialogResult.OK).Last());
                Assert.Equal(before, File.ReadAllText("../../Settings.xml"));
                main.Close();
            }
        }

        [Fact]
        public void RestoreDefaultsWritesTheAppConfigDefaultsAndShowsThem()
        {
            using (TestData data = new TestData())
            {
                data.People(1);
                FormMain main = data.Start();
                // Non-default values are put in the file and on the title label first, so the
                // restore has something to change.
                TestData.WriteSetting("formBack", "../../img/standBy.jpg");
                TestData.WriteSetting("titleLine1FontColor", "Aqua");
                TestData.Get<Label>(main, "lblPartyName_line1").ForeColor = Color.Aqua;

                Assert.Equal(TestData.ResourceText("mbxRestoreDefaultSucc"),
                             TestData.AnswerMessageBoxes(() => Click(main, "menuItem24_Click"), DialogResult.OK).Last());
                // Each setting takes the value of its own default key in appSettings, which has a
                // different name from the setting.
                Assert.Equal(Default("defaultFormBack"), TestData.ReadSetting("formBack"));
                Assert.Equal(Default("defaultLotteryTitleFontColor_L1"), TestData.ReadSetting("titleLine1FontColor"));
                // The label colour is the default colour name converted with Color.FromName.
                Assert.Equal(Color.FromName(Default("defaultLotteryTitleFontColor_L1")), TestData.Get<Label>(main, "lblPartyName_line1").ForeColor);
                main.Close();
            }
        }

        [Fact]
        public void ResolutionListsTheKnownSizesAndRestoresNothingWhenTheDisplayRefuses()
        {
            // Needs no TestData: the window is created without the main window or the data files.
            FormResolution f = new FormResolution();
            ListBox sizes = TestData.Get<ListBox>(f, "lbxResolution");
            // Eight sizes, in this order.
            Assert.Equal(new[] { "800x600", "1024x768", "1280x720", "1280x800", "1280x1024", "1440x900", "1680x1050", "1920x1080" }, sizes.Items.Cast<string>());
            // Xvfb offers only the size it was started with, so xrandr -s refuses any other
            sizes.SelectedItem = "800x600";
            Click(f, "btnOk_Click");
            // _restoreResolution is static and stays false when the display did not take the new
            // size.
            Assert.False(FormResolution._restoreResolution);
        }
    }
}
