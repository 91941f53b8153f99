/*
 * Covers the import window FormImportList and the photo-snap window FormPhotoSnap, both opened
 * from FormMain. Open shows the snap window modelessly with an id and a name typed in, and Rows
 * reads the grid's DataTable. The tests check the window's layout and paging, the checks on the
 * typed id and name, snapPhoto's photo and new row, deletion of a person with their photo and
 * red-list entry, and the reload of FormMain's draw lists when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>Import window and photo-snap window. The snap's work behind its trial check is called directly (snapPhoto).</summary>
    public class ParticipantsInTests
    {
        [Fact]
        public void ImportMenuOpensTheImportWindowLaidOut()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                TestData.HandleWindow(() => TestData.Call(form, "menuItem4_Click", null, EventArgs.Empty), "FormImportList", f =>
                {
                    // Every control must sit fully within the window's client area.
                    foreach (Control c in f.Controls)
                        Assert.True(f.ClientRectangle.Contains(c.Bounds), c.Name);
                    Assert.False(TestData.Get<ProgressBar>(f, "progressBar").Visible);
                    Assert.NotEmpty(TestData.Get<Button>(f, "button1").Text);
                    Assert.NotEmpty(TestData.Get<LinkLabel>(f, "linkLabel1").Text);
                    f.Close();
                });
                form.Close();
            }
        }

        [Fact]
        public void TemplateLinkHandsTheTemplateToTheHostOpener()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                string opened = data.OpenedWithHostOpener(() => TestData.HandleWindow(() => TestData.Call(form, "menuItem4_Click", null, EventArgs.Empty), "FormImportList", f =>
                {
                    TestData.Call(f, "linkLabel1_LinkClicked", null, null);
                    f.Close();
                }));
                string template = Path.Combine(data.Root, "excel", "导入抽奖人员模板.xls");
                // The opened URI must point to the template file under the data root's excel
                // folder.
                Assert.Equal(template, new Uri(opened).LocalPath);
                Assert.True(File.Exists(template));
                form.Close();
            }
        }

        [Fact]
        public void ImportButtonStopsAtTheLicenceCheck()
        {
            using (TestData data = new TestData())
            {
                data.People(2);
                FormMain form = data.Start();
                Exception refused = null;
                List<string> asked = null;
                TestData.HandleWindow(() => TestData.Call(form, "menuItem4_Click", null, EventArgs.Empty), "FormImportList", f =>
                {
                    // The click throws at the licence check before any question appears. The No
                    // answer is never used, and both people remain.
                    asked = TestData.AnswerMessageBoxes(() => refused = Record.Exception(() => TestData.Get<Button>(f, "button1").PerformClick()), DialogResult.No);
                    f.Close();
                });
                Assert.NotNull(refused);
                Assert.Empty(asked);
                Assert.Equal(2L, data.Sql("select count(*) from users"));
                form.Close();
            }
        }

        [Fact]
        public void PhotoSnapOpensWithTheCameraPictureAndListsTenAPage()
        {
            using (TestData data = new TestData())
            {
                // Twelve people, and only id 3 has its own photo.
                data.People(12);
                using (Bitmap photo = new Bitmap(30, 40))
                    photo.Save(Path.Combine(data.Root, "photoes", "3.bmp"), ImageFormat.Bmp);
                FormMain form = data.Start();
                TestData.HandleWindow(() => TestData.Call(form, "photoSnapMenuItem_Click", null, EventArgs.Empty), "FormPhotoSnap", f =>
                {
                    Panel preview = TestData.Get<Panel>(f, "panPreview");
                    Assert.Equal(new Size(640, 480), ((PictureBox)preview.Controls[0]).Image.Size);
                    DataTable page = Rows(f);
                    // Ids are sorted as strings in descending order, so "12" and "11" come after
                    // "2", and "10" and "1" fall on page two. Row 6 is id 3 with 3.bmp, and the
                    // rest use default.jpg.
                    Assert.Equal(new[] { "9", "8", "7", "6", "5", "4", "3", "2", "12", "11" }, page.Rows.Cast<DataRow>().Select(r => r["id"]));
                    Assert.EndsWith("/photoes/3.bmp", (string)page.Rows[6]["photoName"]);
                    Assert.EndsWith("/photoes/default.jpg", (string)page.Rows[7]["photoName"]);
                    TestData.Get<Button>(f, "btnNextPage").PerformClick();
                    Assert.Equal(new[] { "10", "1" }, Rows(f).Rows.Cast<DataRow>().Select(r => r["id"]));
                    Assert.True(TestData.Get<Button>(f, "btnLastPage").Visible);
                    f.Close();
                });
                form.Close();
            }
        }

        [Fact]
        public void SnapBehindTheTrialCheckSavesThePhotoAndAddsTheParticipant()
        {
            using (TestData data = new TestData())
            {
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, "20", "新人");
                // The Snap button stops with an exception and adds nobody.
                Assert.NotNull(Record.Exception(() => TestData.Get<Button>(f, "btnSnap").PerformClick()));
                Assert.Equal(0L, data.Sql("select count(*) from users"));
                // snapPhoto saves the 640x480 camera picture as 20.bmp and adds 新人 with lottery 0
                // to the top of the grid.
                TestData.Call(f, "snapPhoto", DatabaseFactory.CreateDatabase("lotteryAccess"));
                using (Image photo = Image.FromFile(Path.Combine(data.Root, "photoes", "20.bmp")))
                    Assert.Equal(new Size(640, 480), photo.Size);
                Assert.Equal("新人", data.Sql("select name from users where id='20' and lottery=0"));
                Assert.Equal("20", Rows(f).Rows[0]["id"]);
                f.Close();
                form.Close();
            }
        }

        /// <summary>
        /// Empty id, an id already in use ("1" from People(1)) and empty name: each raises its one
        /// message, adds nobody and saves no photo beside default.jpg.
        /// </summary>
        [Theory]
        [InlineData("", "新人", "mbxEmptyUserID")]
        [InlineData("1", "新人", "mbxDuplicateUserID")]
        [InlineData("20", "", "mbxEmptyUserName")]
        public void SnapRefusesAnEmptyIdAUsedIdAndAnEmptyName(string id, string name, string message)
        {
            using (TestData data = new TestData())
            {
                data.People(1);
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, id, name);
                Assert.Equal(TestData.ResourceText(message),
                             TestData.AnswerMessageBoxes(() => TestData.Get<Button>(f, "btnSnap").PerformClick(), DialogResult.OK).Single());
                Assert.Equal(1L, data.Sql("select count(*) from users"));
                Assert.Equal(new[] { "default.jpg" }, Directory.GetFiles(Path.Combine(data.Root, "photoes")).Select(Path.GetFileName));
                f.Close();
                form.Close();
            }
        }

        [Fact]
        public void AutoIdFindsTheNextFreeId()
        {
            using (TestData data = new TestData())
            {
                // With 000001 and 000002 taken, the automatic id is 000003, kept at six digits.
                data.Sql("insert into users values('000001','甲',0),('000002','乙',0)");
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, "", "");
                TestData.Get<CheckBox>(f, "cbxAutoGenerateID").Checked = true;
                Assert.Equal("000003", TestData.Get<TextBox>(f, "txtID").Text);
                f.Close();
                form.Close();
            }
        }

        [Fact]
        public void DeleteRemovesTheParticipantThePhotoAndTheRedListEntryButKeepsTheDefaultPhoto()
        {
            using (TestData data = new TestData())
            {
                data.People(2);
                string photo = Path.Combine(data.Root, "photoes", "2.bmp"), redList = Path.Combine(data.Root, "redList.xml");
                using (Bitmap bmp = new Bitmap(30, 40))
                    bmp.Save(photo, ImageFormat.Bmp);
                // A red-list entry for id 2 that the deletion must remove.
                File.WriteAllText(redList, "<newRedlist xmlns=\"urn:newRedlist-schema\"><redList><id>2</id><type>1</type><drawn>0</drawn></redList></newRedlist>");
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, "", "");
                // Column 3 of the first row. That row is id 2, since ids are listed in descending
                // order.
                DataGridViewCellEventArgs delFirstRow = new DataGridViewCellEventArgs(3, 0);
                Assert.Equal(TestData.ResourceText("mbxDelPhotoesAndPeople"),
                             TestData.AnswerMessageBoxes(() => TestData.Call(f, "dGridPhotoesList_CellContentClick", null, delFirstRow), DialogResult.Yes).Single());
                Assert.Equal("1", data.Sql("select group_concat(id) from users"));
                Assert.False(File.Exists(photo));
                Assert.DoesNotContain("<id>2</id>", File.ReadAllText(redList));
                // Deleting the last person, who has no photo of their own, still leaves
                // default.jpg in place.
                TestData.AnswerMessageBoxes(() => TestData.Call(f, "dGridPhotoesList_CellContentClick", null, delFirstRow), DialogResult.Yes);
                Assert.Equal(0L, data.Sql("select count(*) from users"));
                Assert.True(File.Exists(Path.Combine(data.Root, "photoes", "default.jpg")));
                f.Close();
                form.Close();
            }
        }

        [Fact]
        public void DeleteInAGridSortedByTheUserRemovesTheRowShown()
        {
            using (TestData data = new TestData())
            {
                data.People(2);
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, "", "");
                DataGridView grid = TestData.Get<DataGridView>(f, "dGridPhotoesList");
                // The user's ascending sort puts id 1 first, while the data source still lists 2
                // first. The delete must remove 1, the row on screen.
                grid.Sort(grid.Columns["id"], System.ComponentModel.ListSortDirection.Ascending);
                Assert.Equal("1", grid.Rows[0].Cells["id"].Value);
                TestData.AnswerMessageBoxes(() => TestData.Call(f, "dGridPhotoesList_CellContentClick", null, new DataGridViewCellEventArgs(3, 0)), DialogResult.Yes);
                Assert.Equal("2", data.Sql("select group_concat(id) from users"));
                f.Close();
                form.Close();
            }
        }

        [Fact]
        public void ClosingAfterAChangeReloadsTheDrawLists()
        {
            using (TestData data = new TestData())
            {
                data.People(2);
                FormMain form = data.Start();
                FormPhotoSnap f = Open(form, "3", "丙");
                TestData.Call(f, "snapPhoto", DatabaseFactory.CreateDatabase("lotteryAccess"));
                Assert.Equal(TestData.ResourceText("mbxClearLotteryResult_InCamera"),
                             TestData.AnswerMessageBoxes(() => TestData.Call(f, "linkLblOk_LinkClicked", null, null), DialogResult.No).Single());
                Assert.True(f.IsDisposed);
                Assert.Equal(3, TestData.Get<int>(form, "currNoLotteryNum"));
                Assert.Equal(new[] { "1", "2", "3" }, form.noLotteryList);
                form.Close();
            }
        }

        /// <summary>The photo-snap window as the menu opens it (here modeless), with an id and a name typed in.</summary>
        private static FormPhotoSnap Open(FormMain form, string id, string name)
        {
            // The snap window is given the main form it reports its changes to.
            FormPhotoSnap f = new FormPhotoSnap(form);
            f.Show();
            TestData.Get<TextBox>(f, "txtID").Text = id;
            TestData.Get<TextBox>(f, "txtName").Text = name;
            return f;
        }

        private static DataTable Rows(Form f)
        {
            // The grid is bound to a DataTable, which the tests read row by row.
            return (DataTable)TestData.Get<DataGridView>(f, "dGridPhotoesList").DataSource;
        }
    }
}
