/*
 * Resets lottery results, clears the drawing screen, and saves or restores the form's fonts,
 * colours, background images and background music. Participant and prize data come from the
 * database named "lotteryAccess" through Enterprise Library. Appearance and music settings are
 * read from and written to Settings.xml, found two folders above the working directory. The
 * setFont_* and setBackGround_* methods change controls only on screen. saveConfigFonts writes the
 * chosen fonts and colours to the file, and cancelFontAndBackConfig rereads the file, so it brings
 * back whatever was last saved. Colours are stored by Color.Name and read back through
 * getColorByName, so those two methods must stay matched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Timers;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace Lottery
{
    public partial class FormMain : Form
    {
        //清除人员资料的方法
        public void clearLotteryPeople()
        {
            // Only the database changes here; in-memory counters such as currNoLotteryNum,
            // totalLotteried and noLotteryList keep their old values until something else
            // refreshes them.
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // Removes every participant row without a WHERE clause; the prize table is not
            // touched.
            db.ExecuteNonQuery(CommandType.Text, "delete from [users]");
        }

        //清屏，刷新
        public void clearScreen()
        {
            // Each of the ten winner labels is both hidden and emptied, so names from the previous
            // round cannot show again when a label is made visible.
            lblBin1.Visible = false;
            lblBin1.Text = "";
            lblBin2.Visible = false;
            lblBin2.Text = "";
            lblBin3.Visible = false;
            lblBin3.Text = "";
            lblBin4.Visible = false;
            lblBin4.Text = "";
            lblBin5.Visible = false;
            lblBin5.Text = "";
            lblBin6.Visible = false;
            lblBin6.Text = "";
            lblBin7.Visible = false;
            lblBin7.Text = "";
            lblBin8.Visible = false;
            lblBin8.Text = "";
            lblBin9.Visible = false;
            lblBin9.Text = "";
            lblBin10.Visible = false;
            lblBin10.Text = "";
            lblTips.Visible = false;
            lblPartyName_line1.Visible = false;
            lblPartyName_line2.Visible = false;
            lblID.Visible = false;
            picBoxPhotoBack.Visible = false;
            picBoxPhotoFront.Visible = false;
            lblTips.Visible = false;
            lblCurrLottery.Visible = false;
            btnControlLottery.Visible = false;
            // Round music is started only when the background-music menu item is checked; the main
            // menu item is the source of truth for that setting.
            if (menuItem_BackgroundMusic.Checked)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The path is relative to the process working directory, so the file is found only
                // when the program runs from a folder two levels below Settings.xml.
                doc.Load("../../Settings.xml");
                // If musicRound is missing or empty, the XPath text() query returns null and
                // reading Value on the next line throws NullReferenceException.
                XmlNode musicPath = doc.SelectSingleNode("//settings/musicRound/text()");
                string music = musicPath.Value;

                // SND_NOSTOP makes PlaySound return without playing if a sound is already playing,
                // so music already running carries on instead of restarting; SND_LOOP with
                // SND_ASYNC loops the file in the background.
                PlaySound(music, null, SND_FILENAME | SND_LOOP | SND_NOSTOP | SND_NODEFAULT | SND_ASYNC);
            }
            // Clearing this flag marks that no draw is pending once the screen has been reset.
            waitingForLottery = false;
        }

        //将人员资料中lottery的属性值全部设为0的方法
        public bool clearLottery(bool resetRedList, bool showTip)
        {
            // showTip chooses between a manual clear, which asks for confirmation, and an
            // automatic clear, which does not. Both branches then run the same reset steps and
            // return true. The only false result is the user answering No, and in that case
            // nothing is changed.
            if (showTip)    //如果是手动进行清空操作，则会出现提示对话框
            {
                // Any answer other than Yes, including closing the dialog, falls through to the
                // false branch and leaves the data as it is.
                if ((MessageBox.Show(Properties.Resources.mbxConfirmClearLotteryResult, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) == DialogResult.Yes)
                {
                    Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                    // ExecuteNonQuery returns the number of rows updated, which equals the number
                    // of participants, so one statement both resets every lottery flag and counts
                    // the people eligible again. For example, with 120 users the count becomes
                    // 120.
                    currNoLotteryNum = db.ExecuteNonQuery(CommandType.Text, "update [users] set lottery=0");
                    totalLotteried = 0;
                    // Ids are read back in ascending order so that noLotteryList is rebuilt in a
                    // fixed sequence.
                    DataSet ds_noLottery = db.ExecuteDataSet(CommandType.Text, "Select [id] from [users] order by id");
                    // The loop takes its count from the UPDATE and its rows from the SELECT, so
                    // both must see the same number of users. noLotteryList must also have at
                    // least that many slots, or an IndexOutOfRangeException is thrown.
                    for (int i = 0; i < currNoLotteryNum; i++)
                    {
                        // With 120 users, slots 0 to 119 receive the ids in ascending order. Any
                        // slots past the count keep the values they held before.
                        noLotteryList[i] = Convert.ToString(ds_noLottery.Tables[0].Rows[i]["id"]);
                    }
                    if (resetRedList)
                    {
                        // The parameter has the same name as the method, so the call needs this.
                        // to reach the method rather than the bool.
                        this.resetRedList();
                    }
                    // Rebuilds the photo arrays after the eligibility list so both reflect the
                    // reset state.
                    resetPhotoesArray(true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else    //如果是通过页面关闭等进行自动操作，则直接进行清空操作，不做任何提示
            {
                Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
                // Same steps as the confirmed branch: reset every flag, take the affected-row
                // count as the eligible count and zero the winners total.
                currNoLotteryNum = db.ExecuteNonQuery(CommandType.Text, "update [users] set lottery=0");
                totalLotteried = 0;
                DataSet ds_noLottery = db.ExecuteDataSet(CommandType.Text, "Select [id] from [users] order by id");
                for (int i = 0; i < currNoLotteryNum; i++)
                {
                    // Fills noLotteryList the same way as the confirmed branch, relying on the
                    // same match between the update count and the selected rows.
                    noLotteryList[i] = Convert.ToString(ds_noLottery.Tables[0].Rows[i]["id"]);
                }
                if (resetRedList)
                {
                    this.resetRedList();
                }
                resetPhotoesArray(true);
                return true;
            }
        }

        //获取待抽中奖人员数，作为抽奖人数的上限
        private int getOnLotteryNum()
        {
            // Returns the total number of prizes across all prize types, which the drawing uses as
            // the upper limit on how many people can be drawn.
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            string strSum = "Select sum(totalNumber) from [lotteryType]";

            // For example, prize types with totalNumber 1, 3 and 10 give 14.
            object sum = db.ExecuteScalar(CommandType.Text, strSum);
            // SUM over an empty table gives a database NULL, which arrives as DBNull.Value and is
            // mapped to 0 rather than passed to Convert.ToInt32.
            int sumNum = sum == DBNull.Value ? 0 : Convert.ToInt32(sum); //还没有设置奖项时总数为空
            return sumNum;
        }

        //随机数模式菜单项的点击事件
        private void randomChoice_Click(object sender, EventArgs e)
        {
            // One handler serves both the main-menu items and the right-click items. The two modes
            // are kept mutually exclusive, and any sender other than the two simple-random items
            // selects timer mode.
            if (sender == menuItem_SimpleRandom || sender == rightMenu_SimpRandom)
            {
                // Only the main-menu items are updated here; the right-click copies are refreshed
                // from them each time that menu opens.
                menuItem_SimpleRandom.Checked = true;
                menuItem_TimerRandom.Checked = false;
            }
            else
            {
                menuItem_SimpleRandom.Checked = false;
                menuItem_TimerRandom.Checked = true;
            }
        }

        //用户端提示对话框，对话框类型为FormTip
        public static void showTips(string name, int type)
        {
            // The message is selected by the key in name and by the current language _currLang;
            // each key has one text per language, decoded by FormReg.decryptPwd.
            FormTip frm = new FormTip();
            // Every language other than CHS uses the second set of texts.
            if (_currLang == Lang.CHS)
            {
                // A key that matches none of the branches leaves txtContent with the default text
                // of FormTip, and the form is still shown.
                if (name == "illegaUe")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("EA81782DD946F563130322AC42032E3A");
                }
                else if (name == "uGegUpRes")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("DDA8D2F5ABDB748BB3AFD75377E9EB0F336B060931C85ED0A1C6AC8AE64824E6C37CEF1B87E89514579F484471148F4B");
                }
                else if (name == "uGegUpPeo")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("C3760C057C282F6540000B3A977F7955BED6B2BC537EE8766FF9524CB3C995EDF51B2236DFA5BABE52A3A6FC38445D0EC1B6AF6442B447CF59CBE9CB74E449DFD3D651EBBD5FC6D8F1F5CCE5EE637CDFF016E42DF054B8DC6F87E4C1E13A0644AACE0579036F39F4B3CBDD472C81A1055B05EC18C067D5C24A50BC3FC48F8B5E37F24F4");
                }
                else if (name == "uGeged")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("AD843F3F227B09A339E5FAAD293AF28DE3919822A390E61F6FF4F563A0C42DD9257C1A3191BC9CCB20D978CD24D28023E6242B6C3F1BBDD28B7FA0DFC3D9208AD23AA4763FA6FC4719614E1E8D0D63CE328475336374A1DE205660FF1F4E09EE247AAC7F4AC2EF031CF45DDC76034F9E85EC23AE6114C4AFDEF178D77B7A0DE1FC84D286B1864A70F2BC38200FD2C9B9E40F8D20B4EF26816BC925D4F063192445ED2E125E2E66B388D05ACCE41212");
                }
                else if (name == "uGegWDrRes")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("C9DC533729597DEF67BAECC78EFFB4C22BFB12D7B7E73E90646749DC3F37E30307D0D6517F718EC6ACCECF6F0F80686682FB1320C6067565E88E81D9E9AC2D4410A106E159D311C4E10BAD568CFDAEE48C1468C7B744BDB5F7038F4384A3EBCCE8EC918CC3AF4200E2F05C8E6B35CA75DBD95C51CE2928553A98631523A74FC5CCFD2ECFAFD217F4A037E277197583524F3");
                }
                else if (name == "uGegUpPeoConAd")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("DD849CAE506DADE56E2231A39F8453465530CC94536E8A0F0733E9A232CD0A68D51B3C0BFBA11E509407EF97D8E1C4080C6BD37CB73AE37C1418AD4EB59371808216A1896EA1818A13DB3B8502E9BF4FF0C9ADB7ADBF3F2B8279EDC6E77E7111B287AC78A40A3EF53FB84FC88861740B7443EAC55E1732117A40BDBC8AD10883EAF5060EF10801018552F7FE55948C8");
                }
            }
            else
            {
                // The keys here are the same as in the CHS branch; only the stored texts differ.
                if (name == "illegaUe")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("3DA93F7FF80DB4DED54137CF92B294AA");
                }
                else if (name == "uGegUpRes")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("AE044146D2EF55E9940AE1B1281E76E5BDEB18AE455A1A33748B54C031E9131AD796A057C6F0547D1E31B44FB7180109");
                }
                else if (name == "uGegUpPeo")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("A75E2B47342F9FCF06EC478A70EC629D3AF75D86B7202E63437D8F6FCC0F9EDF51B2236DFA5BABE52A3A6FC38445D0EC1B6AF6442B447CF59CBE9CB74E449DF9F1E03C34B2164A6352FB174269BA72851F5DE00F62A663C61B20DA52F11B7DBE9FE5F337D4549721FC9E67A8BBC275DFE390956EA5BCF12C853E1C93A752096722DC316CADF25737F");
                }
                else if (name == "uGeged")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("92FBEE7147087B559D652EB1F43AC4D68811A5589A2F483FDB4DFC50651BB0C253EB6B307F13E043B104FDD3E9DC9CBEE9F8B80B06E27A5A788272CEABC7FFF04655DA7F2E48E1FE06033B4B3F4097B7293E48990D7FEF3553F631015AE97C466371D1A0E4D011E9490F8E18C12FB59F9FD2AD96F53494ED6CD85C2E9939EB7ED5B9ABFC3F85FDA34326D111B54AAEE112F7F360FE7716DB6CF866538A40E8854ACFACFFEF759DD5431830A7B");
                }
                else if (name == "uGegWDrRes")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("AE3A7EFB1F20A6A6FB8144DB198F5AE7306BCABB6EB0FF9C718793D95ED501ECF2E23ED6FEFCFD447ABDDD8D29F73D368214E2EB06EC94CCE80BA641933F88019C8AC8AEE14230A0AB6EB9D5A5330117D0CBD65B700629384F9E28B54D5A6C88D5CAD00E05DE26D595DAC51A018BA9EB7C656D5398E69A08B0BEE01E636406C6364878FBCAA578A4DD8234B2536C961");
                }
                else if (name == "uGegUpPeoConAd")
                {
                    frm.txtContent.Text = FormReg.decryptPwd("D600F40E1B684F5D07CE781112BB0887FE54BEAB5C05068EB06F64D1315B7252D9186C7697B9A1BCC0AFED07F37E719C4F655A8B19372A1EAA08AE7E8A477B4C1BD88E80B1C7251680043162AD32673645404586B85A38E727F2F014AFCC562018C59F1BB5161FCF556CC098B4BAACA7B3CCF7425AE0C3DC7E8BDAA4A11A9461E0E1D407ECEAD2DC9B94920426F6FFF5329");
                }
            }
            // type 0 shows the form non-modally and returns at once. Any other value blocks the
            // caller until the tip form is closed.
            if (type == 0)  //如果是对话框，就继续执行，如果是模态窗体则阻塞
            {
                frm.Show();
            }
            else
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// option 0 opens the guide at title 1, and other options pick a random title from 1 to 5.
        /// option 2 always shows the guide. Any other option shows it only when the saved
        /// userGuideShow flag is true.
        /// </summary>
        private void loadUserGuide(int option)
        {
            int titleIndex;
            if (option == 0)
            {
                titleIndex = 1;
            }
            else
            {
                Random r = new Random();
                // Next(100) gives 0 to 99, and % 5 + 1 maps that to 1 to 5; for example 37 gives
                // 37 % 5 = 2, so the title is 3. A new Random is seeded from the clock on each
                // call.
                titleIndex = r.Next(100) % 5 + 1;
            }

            if (option == 2)
            {
                FormUserGuide frmGuide = new FormUserGuide(titleIndex);
                // This branch ignores the saved preference, so asking for the guide from the menu
                // always opens it.
                frmGuide.ShowDialog();
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("../../Settings.xml");
                XmlNode userGuideShow = doc.SelectSingleNode("//settings/userGuideShow/text()");
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws FormatException, and a missing node gives a NullReferenceException.
                if (Convert.ToBoolean(userGuideShow.Value.ToString()))//如果原有的记录是显示，则窗体运行时默认显示
                {
                    FormUserGuide frmGuide = new FormUserGuide(titleIndex);
                    frmGuide.ShowDialog();
                }
            }
        }

        //主窗体的Disposed事件
        public void FormMain_Disposed(object sender, EventArgs e)
        {
            // The screen resolution is restored when the form is disposed only if FormResolution
            // marked it as changed.
            if (FormResolution._restoreResolution)
            {
                FormResolution.RestoreRes();
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copies the check states from the main menu every time the right-click menu opens, so
            // the two menus always look the same even though only the main menu is updated
            // elsewhere.
            rightMenu_DisplayMusic.Checked = menuItem_BackgroundMusic.Checked;
            rightMenu_SimpRandom.Checked = menuItem_SimpleRandom.Checked;
            rightMenu_TimerRandom.Checked = menuItem_TimerRandom.Checked;
            // The toggle item's caption describes the action it will take: hide the main menu
            // while the menu container is visible, show it otherwise.
            if (toolStripContainer1.Visible)
            {
                rightMenu_DisplayMenu.Text = Properties.Resources.hideMainMenu;
            }
            else
            {
                rightMenu_DisplayMenu.Text = Properties.Resources.displayMainMenu;
            }
        }

        private void lblTips_TextChanged(object sender, EventArgs e)
        {
            // Resizes lblTips to fit its new text and centres it horizontally on the primary
            // monitor. The vertical position is never changed.
            int _screenWidth = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
            Graphics g = this.CreateGraphics();
            // Measures with the label's own font on a temporary Graphics, which is disposed right
            // after the measurement.
            SizeF sf = g.MeasureString(lblTips.Text.ToString(), lblTips.Font);
            g.Dispose();
            // 20 pixels are added to the measured width as padding.
            lblTips.Size = new Size(Convert.ToInt32(sf.Width) + 20, Convert.ToInt32(sf.Height));
            // For example, on a 1024-pixel-wide screen a 600-pixel measurement gives a width of
            // 620, so X = (1024 - 620) / 2 = 202.
            if (lblTips.Width < _screenWidth)
            {
                lblTips.Location = new Point(Convert.ToInt32((_screenWidth - lblTips.Width) / 2.0), lblTips.Location.Y);
            }
            else
            {
                // Text wider than the screen is clamped to the full screen width at X = 0, and
                // autoFitControlText is then left to make the text fit that width.
                lblTips.Size = new Size(_screenWidth, lblTips.Height);
                lblTips.Location = new Point(0, lblTips.Location.Y);
                autoFitControlText(lblTips.Text.ToString(), lblTips, lblTips.Font);
            }
            lblTips.Refresh();
        }

        /// <summary>
        /// Returns the recommended photo size in pixels as text: the photo frame size for the
        /// current layout minus the frame border.
        /// </summary>
        public string recommendPhotoSize()
        {
            int width;
            int height;
            if (_layoutMode == "normal")
            {
                // Normal mode removes 28 by 32 pixels, so a 300 by 400 frame gives 272 by 368.
                width = _resolution.photoFrameWidth_NormalMode - 28;
                height = _resolution.photoFrameHeight_NormalMode - 32;
            }
            else if (_layoutMode == "bigPortrait")
            {
                width = _resolution.photoFrameWidth_PortraitMode - 38;
                height = _resolution.photoFrameHeight_PortraitMode - 36;
            }
            else
            {
                width = _resolution.photoFrameWidth_BigLandScapeMode - 38;
                height = _resolution.photoFrameHeight_BigLandScapeMode - 36;
            }

            // CHS uses the multiplication sign with no spaces; all other languages get " x " with
            // spaces.
            if (_currLang == Lang.CHS)
                return width.ToString() + "×" + height.ToString();
            return (width.ToString() + " x " + height.ToString());
        }
        /// <summary>
        /// Like the other setFont_ methods, this changes only the visible control for preview;
        /// nothing is saved until saveConfigFonts runs.
        /// </summary>
        public void setFont_LblTip(Font fontValue, Color colorValue)
        {
            lblTips.Font = fontValue;
            lblTips.ForeColor = colorValue;
        }


        /// <summary>
        /// Each winner label also gets sample text, so the chosen font and colour can be previewed
        /// on all ten labels.
        /// </summary>
        public void setFont_LblBin(Font fontValue, Color colorValue)
        {
            lblBin1.Font = fontValue;
            lblBin1.ForeColor = colorValue;
            lblBin1.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin2.Font = fontValue;
            lblBin2.ForeColor = colorValue;
            lblBin2.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin3.Font = fontValue;
            lblBin3.ForeColor = colorValue;
            lblBin3.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin4.Font = fontValue;
            lblBin4.ForeColor = colorValue;
            lblBin4.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin5.Font = fontValue;
            lblBin5.ForeColor = colorValue;
            lblBin5.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin6.Font = fontValue;
            lblBin6.ForeColor = colorValue;
            lblBin6.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin7.Font = fontValue;
            lblBin7.ForeColor = colorValue;
            lblBin7.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin8.Font = fontValue;
            lblBin8.ForeColor = colorValue;
            lblBin8.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin9.Font = fontValue;
            lblBin9.ForeColor = colorValue;
            lblBin9.Text = Properties.Resources.example_SetFonts_LblBin;
            lblBin10.Font = fontValue;
            lblBin10.ForeColor = colorValue;
            lblBin10.Text = Properties.Resources.example_SetFonts_LblBin;
        }
        public void setFont_LblID(Font fontValue, Color colorValue)
        {
            lblID.Font = fontValue;
            lblID.ForeColor = colorValue;
        }
        public void setFont_LblCurrLotteryType(Font fontValue, Color colorValue)
        {
            lblCurrLottery.Font = fontValue;
            lblCurrLottery.ForeColor = colorValue;
        }

        public void setLotteryTitle_L1(Font fontValue, Color colorValue)
        {
            lblPartyName_line1.Font = fontValue;
            lblPartyName_line1.ForeColor = colorValue;
        }
        public void setLotteryTitle_L2(Font fontValue, Color colorValue)
        {
            lblPartyName_line2.Font = fontValue;
            lblPartyName_line2.ForeColor = colorValue;
        }
        /// <summary>
        /// Only the text is cleared; the fonts and colours of both title lines stay as they are.
        /// </summary>
        public void clearLotteryTitle()
        {
            lblPartyName_line1.Text = "";
            lblPartyName_line2.Text = "";
        }

        public void setBackGround_MainForm(Image backImg)
        {
            this.BackgroundImage = backImg;
        }

        public void setBackGround_LblBin(Image backImg)
        {
            // The image is scaled once to lblBin1's size and the same thumbnail is shared by all
            // ten labels, which assumes every winner label is the same size as lblBin1. The null
            // callback and zero pointer are the values GetThumbnailImage requires.
            Image backGround = backImg.GetThumbnailImage(lblBin1.Width, lblBin1.Height, null, new IntPtr());
            // The winner labels use the foreground Image property, while the form, photo frame and
            // id label set BackgroundImage.
            lblBin1.Image = backGround;
            lblBin2.Image = backGround;
            lblBin3.Image = backGround;
            lblBin4.Image = backGround;
            lblBin5.Image = backGround;
            lblBin6.Image = backGround;
            lblBin7.Image = backGround;
            lblBin8.Image = backGround;
            lblBin9.Image = backGround;
            lblBin10.Image = backGround;
        }
        public void setBackGround_PicBoxPhotoBack(Image backImg)
        {
            picBoxPhotoBack.BackgroundImage = backImg;
        }
        public void setBackGround_LblID(Image backImg)
        {
            lblID.BackgroundImage = backImg;
        }

        public void switchBackMusic(string musicFile)
        {
            // A music change takes effect only while background music is switched on; otherwise
            // the new file is played the next time music starts.
            if (menuItem_BackgroundMusic.Checked)
            {
                // Passing a null sound stops whatever PlaySound is playing. Without this call the
                // earlier loop would keep running.
                PlaySound(null, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);//停止原来的背景音乐，并清空播放列表
                // No SND_NOSTOP flag here, so the new file starts straight away.
                PlaySound(musicFile, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);//设置新的背景音乐，并开始播放
            }
        }

        //颜色按其名称保存；没有名称的颜色(如字体对话框所选)的名称是 ARGB 十六进制值，如 ff800000
        public static Color getColorByName(string name)
        {
            // Color.FromName does not fail on an unknown name; it returns a colour whose
            // IsKnownColor is false, and that is how the hex branch is chosen.
            Color color = Color.FromName(name);
            // For example, "ff800000" parsed as base 16 is -8388608 as an Int32, which FromArgb
            // reads as alpha 255, red 128, green 0, blue 0. Text that is neither a known name nor
            // hex throws FormatException.
            return color.IsKnownColor ? color : Color.FromArgb(Convert.ToInt32(name, 16));
        }

        /// <summary>
        /// Each font argument that is null skips its whole group, and its colour argument is then
        /// not written either, so callers pass null for the parts that did not change. The XML is
        /// loaded once, changed in memory and saved once at the end.
        /// </summary>
        public void saveConfigFonts(Font lblBinFont, Color lblBinColor, Font lblNumberFont, Color numberFontColor, Font currLotteryFont, Color currLotteryFontColor, Font lblTipFont, Color lblTipColor, Font lotteryTitleFont_L1, Color lotteryTitleColor_L1, Font lotteryTitleFont_L2, Color lotteryTitleColor_L2)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load("../../Settings.xml");
            XmlNode setting;

            // The number font is stored under the photo keys or the pure-number keys depending on
            // _lotMode, so each mode keeps its own setting.
            if (lblNumberFont != null)
            {
                if (_lotMode == LotteryMode.Photo)
                {
                    setting = doc.SelectSingleNode("//settings/numberFontName/text()");
                    // Every target element must already exist and hold text, because
                    // SelectSingleNode returns null otherwise and setting Value then throws.
                    setting.Value = lblNumberFont.Name.ToString();

                    setting = doc.SelectSingleNode("//settings/numberFontSize/text()");
                    setting.Value = lblNumberFont.Size.ToString();

                    setting = doc.SelectSingleNode("//settings/numberFontStyle/text()");
                    // The style is stored as the integer value of the FontStyle flags; for
                    // example, Bold with Italic is 1 + 2 = 3.
                    setting.Value = ((int)lblNumberFont.Style).ToString();

                    setting = doc.SelectSingleNode("//settings/numberColor/text()");
                    // Color.Name gives either the known colour name or the ARGB hex text, and
                    // getColorByName accepts both forms.
                    setting.Value = numberFontColor.Name.ToString();
                }
                else
                {
                    setting = doc.SelectSingleNode("//settings/pureNumLotteryFontName/text()");
                    setting.Value = lblNumberFont.Name.ToString();

                    setting = doc.SelectSingleNode("//settings/pureNumLotteryFontSize/text()");
                    setting.Value = lblNumberFont.Size.ToString();

                    setting = doc.SelectSingleNode("//settings/pureNumLotteryFontStyle/text()");
                    setting.Value = ((int)lblNumberFont.Style).ToString();

                    setting = doc.SelectSingleNode("//settings/pureNumLotteryFontColor/text()");
                    setting.Value = numberFontColor.Name.ToString();
                }
                // The cached fonts _fontLblID and _fontLblBin are updated together with the file,
                // so the in-memory state matches what was saved.
                _fontLblID = lblNumberFont;
            }
            if (lblTipFont != null)
            {
                setting = doc.SelectSingleNode("//settings/tipFontName/text()");
                setting.Value = lblTipFont.Name.ToString();

                setting = doc.SelectSingleNode("//settings/tipFontSize/text()");
                setting.Value = lblTipFont.Size.ToString();

                setting = doc.SelectSingleNode("//settings/tipFontStyle/text()");
                setting.Value = ((int)lblTipFont.Style).ToString();

                setting = doc.SelectSingleNode("//settings/tipColor/text()");
                setting.Value = lblTipColor.Name.ToString();
            }
            if (lblBinFont != null)
            {
                setting = doc.SelectSingleNode("//settings/winnerListFontName/text()");
                setting.Value = lblBinFont.Name.ToString();

                setting = doc.SelectSingleNode("//settings/winnerListFontSize/text()");
                setting.Value = lblBinFont.Size.ToString();

                setting = doc.SelectSingleNode("//settings/winnerListFontStyle/text()");
                setting.Value = ((int)lblBinFont.Style).ToString();

                setting = doc.SelectSingleNode("//settings/winnerListColor/text()");
                setting.Value = lblBinColor.Name.ToString();
                _fontLblBin = lblBinFont;
            }
            if (currLotteryFont != null)
            {
                setting = doc.SelectSingleNode("//settings/currLotteryFontName/text()");
                setting.Value = currLotteryFont.Name.ToString();

                setting = doc.SelectSingleNode("//settings/currLotteryFontSize/text()");
                setting.Value = currLotteryFont.Size.ToString();

                setting = doc.SelectSingleNode("//settings/currLotteryFontStyle/text()");
                setting.Value = ((int)currLotteryFont.Style).ToString();

                setting = doc.SelectSingleNode("//settings/currLotteryFontColor/text()");
                setting.Value = currLotteryFontColor.Name.ToString();
            }
            if (lotteryTitleFont_L1 != null)
            {
                setting = doc.SelectSingleNode("//settings/titleLine1Font/text()");
                setting.Value = lotteryTitleFont_L1.Name.ToString();

                setting = doc.SelectSingleNode("//settings/titleLine1FontSize/text()");
                setting.Value = lotteryTitleFont_L1.Size.ToString();

                setting = doc.SelectSingleNode("//settings/titleLine1FontStyle/text()");
                setting.Value = ((int)lotteryTitleFont_L1.Style).ToString();

                setting = doc.SelectSingleNode("//settings/titleLine1FontColor/text()");
                setting.Value = lotteryTitleColor_L1.Name.ToString();
            }
            if (lotteryTitleFont_L2 != null)
            {
                setting = doc.SelectSingleNode("//settings/titleLine2Font/text()");
                setting.Value = lotteryTitleFont_L2.Name.ToString();

                setting = doc.SelectSingleNode("//settings/titleLine2FontSize/text()");
                setting.Value = lotteryTitleFont_L2.Size.ToString();

                setting = doc.SelectSingleNode("//settings/titleLine2FontStyle/text()");
                setting.Value = ((int)lotteryTitleFont_L2.Style).ToString();

                setting = doc.SelectSingleNode("//settings/titleLine2FontColor/text()");
                setting.Value = lotteryTitleColor_L2.Name.ToString();
            }

            // Saving writes back to the same relative path that was loaded.
            doc.Save("../../Settings.xml");
        }

        public void cancelFontAndBackConfig()
        {
            float tipFontSize_Temp = 12;
            float numberFontSize_Temp = 12;
            float binFontSize_Temp = 12;
            float titleLine1FontSize_Temp = 12;
            float titleLine2FontSize_Temp = 12;
            string tipFontName_Temp = Properties.Resources.defaultFontName;
            string numberFontName_Temp = Properties.Resources.defaultFontName;
            string binFontName_Temp = Properties.Resources.defaultFontName;
            string titleLine1FontName_Temp = Properties.Resources.defaultFontName;
            string titleLine2FontName_Temp = Properties.Resources.defaultFontName;
            FontStyle tipFontStyle_Temp = FontStyle.Bold;
            FontStyle numberFontStyle_Temp = FontStyle.Bold;
            FontStyle binFontStyle_Temp = FontStyle.Bold;
            FontStyle titleLine1FontStyle_Temp = FontStyle.Bold;
            FontStyle titleLine2FontStyle_Temp = FontStyle.Regular;

            // pureNumLotteryBackSizeStyle starts at -1 and the size at 100 by 100. These remain if
            // the file has no size style, or a style outside 0 to 3, in pure-number mode.
            string pureNumLotteryBackImg = string.Empty;
            int pureNumLotteryBackSizeStyle = -1;
            Size pureNumLotteryBackSize = new Size(100, 100);

            // A forward-only reader is used. For each matched element, the single Read() moves to
            // its text node, whose Value is the setting.
            XmlTextReader Reader = new XmlTextReader("../../Settings.xml");
            Reader.XmlResolver = null;
            while (Reader.Read())
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (Reader.Name.ToString() == "binBack")
                    {
                        Reader.Read();
                        // The full-size image is disposed once the thumbnail has been made, and
                        // the thumbnail is kept.
                        Image binBack = Image.FromFile(Reader.Value, true);
                        Image temp = binBack.GetThumbnailImage(lblBin1.Width, lblBin1.Height, null, new IntPtr());
                        binBack.Dispose();
                        lblBin1.Image = temp;
                        lblBin2.Image = temp;
                        lblBin3.Image = temp;
                        lblBin4.Image = temp;
                        lblBin5.Image = temp;
                        lblBin6.Image = temp;
                        lblBin7.Image = temp;
                        lblBin8.Image = temp;
                        lblBin9.Image = temp;
                        lblBin10.Image = temp;
                        // lblID also receives this thumbnail. In photo mode an idBack element
                        // later in the file replaces it, so the order of elements in the file
                        // decides which image lblID keeps.
                        lblID.Image = temp;
                    }
                    else if (Reader.Name.ToString() == "frameBack")
                    {
                        Reader.Read();
                        picBoxPhotoBack.Image = Image.FromFile(Reader.Value, true);
                    }
                    else if (Reader.Name.ToString() == "formBack")
                    {
                        Reader.Read();
                        this.BackgroundImage = Image.FromFile(Reader.Value, true);
                    }
                    else if (Reader.Name.ToString() == "idBack" && _lotMode == LotteryMode.Photo)
                    {
                        Reader.Read();
                        lblID.Image = Image.FromFile(Reader.Value, true);
                    }
                    else if (Reader.Name.ToString() == "tipFontName")
                    {
                        Reader.Read();
                        tipFontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "tipFontSize")
                    {
                        Reader.Read();
                        tipFontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "tipFontStyle")
                    {
                        Reader.Read();
                        tipFontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "numberFontName" && _lotMode == LotteryMode.Photo)
                    {
                        Reader.Read();
                        numberFontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "numberFontSize" && _lotMode == LotteryMode.Photo)
                    {
                        Reader.Read();
                        numberFontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "numberFontStyle" && _lotMode == LotteryMode.Photo)
                    {
                        Reader.Read();
                        numberFontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "winnerListFontName")
                    {
                        Reader.Read();
                        binFontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "winnerListFontSize")
                    {
                        Reader.Read();
                        binFontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "winnerListFontStyle")
                    {
                        Reader.Read();
                        binFontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "tipColor")
                    {
                        Reader.Read();
                        lblTips.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "numberColor" && _lotMode == LotteryMode.Photo)
                    {
                        Reader.Read();
                        lblID.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "winnerListColor")
                    {
                        Reader.Read();
                        // The colour is parsed once for each of the ten labels; every label gets
                        // the same colour.
                        lblBin1.ForeColor = getColorByName(Reader.Value);
                        lblBin2.ForeColor = getColorByName(Reader.Value);
                        lblBin3.ForeColor = getColorByName(Reader.Value);
                        lblBin4.ForeColor = getColorByName(Reader.Value);
                        lblBin5.ForeColor = getColorByName(Reader.Value);
                        lblBin6.ForeColor = getColorByName(Reader.Value);
                        lblBin7.ForeColor = getColorByName(Reader.Value);
                        lblBin8.ForeColor = getColorByName(Reader.Value);
                        lblBin9.ForeColor = getColorByName(Reader.Value);
                        lblBin10.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine1Font")
                    {
                        Reader.Read();
                        titleLine1FontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "titleLine1FontSize")
                    {
                        Reader.Read();
                        titleLine1FontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine1FontStyle")
                    {
                        Reader.Read();
                        titleLine1FontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine1FontColor")
                    {
                        Reader.Read();
                        lblPartyName_line1.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine2Font")
                    {
                        Reader.Read();
                        titleLine2FontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "titleLine2FontSize")
                    {
                        Reader.Read();
                        titleLine2FontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine2FontStyle")
                    {
                        Reader.Read();
                        titleLine2FontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "titleLine2FontColor")
                    {
                        Reader.Read();
                        lblPartyName_line2.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryFontName" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        numberFontName_Temp = Reader.Value;
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryFontSize" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        numberFontSize_Temp = (float)Convert.ToDouble(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryFontStyle" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        numberFontStyle_Temp = (FontStyle)Convert.ToInt32(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryFontColor" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        lblID.ForeColor = getColorByName(Reader.Value);
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryBackImg" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        pureNumLotteryBackImg = Reader.Value.ToString();
                    }
                    else if (Reader.Name.ToString() == "pureNumLotteryBackSizeStyle" && _lotMode == LotteryMode.Number)
                    {
                        Reader.Read();
                        pureNumLotteryBackSizeStyle = Convert.ToInt32(Reader.Value.ToString());
                        // Styles 0 to 3 map to fixed label sizes; for example, style 1 gives 400
                        // by 120.
                        if (pureNumLotteryBackSizeStyle == 0)
                        {
                            pureNumLotteryBackSize = new Size(200, 60);
                        }
                        else if (pureNumLotteryBackSizeStyle == 1)
                        {
                            pureNumLotteryBackSize = new Size(400, 120);
                        }
                        else if (pureNumLotteryBackSizeStyle == 2)
                        {
                            pureNumLotteryBackSize = new Size(220, 50);
                        }
                        else if (pureNumLotteryBackSizeStyle == 3)
                        {
                            pureNumLotteryBackSize = new Size(440, 100);
                        }
                    }
                }
            }
            // Closing the reader releases the file before any fonts are built.
            Reader.Close();

            // Fonts are built only after the whole file has been read, because name, size and
            // style arrive as separate elements and all three are needed together.
            lblTips.Font = new Font(tipFontName_Temp, tipFontSize_Temp, tipFontStyle_Temp);
            lblID.Font = new Font(numberFontName_Temp, numberFontSize_Temp, numberFontStyle_Temp);
            if (_lotMode == LotteryMode.Number)
            {
                // In pure-number mode, adjustLblID_PureMode receives the size, image path and
                // style collected during the read, after lblID's font has been set.
                adjustLblID_PureMode(pureNumLotteryBackSize, pureNumLotteryBackImg, pureNumLotteryBackSizeStyle);
            }
            lblBin1.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin2.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin3.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin4.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin5.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin6.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin7.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin8.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin9.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblBin10.Font = new Font(binFontName_Temp, binFontSize_Temp, binFontStyle_Temp);
            lblPartyName_line1.Font = new Font(titleLine1FontName_Temp, titleLine1FontSize_Temp, titleLine1FontStyle_Temp);
            lblPartyName_line2.Font = new Font(titleLine2FontName_Temp, titleLine2FontSize_Temp, titleLine2FontStyle_Temp);
        }
        /// <summary>
        /// The round music is restarted only when background music is on and the argument is not
        /// empty. Only whether the argument is empty is checked; the file that plays is always the
        /// saved musicRound entry.
        /// </summary>
        public void cancelMusicConfig(string musicRoundStr)
        {
            if (menuItem_BackgroundMusic.Checked && musicRoundStr != string.Empty)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("../../Settings.xml");
                XmlNode musicPath = doc.SelectSingleNode("//settings/musicRound/text()");
                // Stops the current sound before starting the saved file, so the previewed music
                // is replaced rather than left running.
                PlaySound(null, null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);
                PlaySound(musicPath.Value.ToString(), null, SND_FILENAME | SND_LOOP | SND_NODEFAULT | SND_ASYNC);
            }
        }


    }
}
