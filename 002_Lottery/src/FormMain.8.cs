/*
 * Starts the main form: reads display and draw settings from Settings.xml, builds the in-memory
 * draw pool from the users table, and closes the cover form while advancing its progress bar.
 * initLottery puts undrawn ids first and drawn ids after in noLotteryList, so currNoLotteryNum
 * marks the split, and it resizes lotteryTimes to match. Prize ids and per-prize counts are looked
 * up with parameterized queries. Changing the photo folder saves it back to Settings.xml before
 * the photos are reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Lottery
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region "启动"

        //主窗体载入：读取设置、字体与背景、标题，初始化抽奖名单，然后关闭封面
        private void FormMain_Load(object sender, EventArgs e)
        {
            updateCoverProcessBar(10, 0);
            DataSet settingSet = new DataSet();
            settingSet.ReadXml("../../Settings.xml");
            // Only the first row of the first table is read; a setting element missing from the
            // XML makes its column lookup below throw.
            DataRow setting = settingSet.Tables[0].Rows[0];

            // Photo mode stays in effect unless the stored text equals the Number enum name; the
            // menu check marks change only in this branch.
            if (setting["lotteryMode"].ToString() == LotteryMode.Number.ToString())
            {
                _lotMode = LotteryMode.Number;
                menuItem_LotMode_Photo.Checked = false;
                menuItem_LotMode_PickNum.Checked = true;
                rightMenu_PickPhotoMode.Checked = false;
                rightMenu_PickNumMode.Checked = true;
            }
            _layoutMode = setting["layoutMode"].ToString();
            _stopLotteryMode = setting["stopLotteryMode"].ToString();
            _spanLotteryMode = setting["spanLotteryTypeMode"].ToString();
            // Enum.Parse is case-sensitive and throws on a name that is not an OpenPhotoEffect
            // member.
            _openingEffectMode = (OpenPhotoEffect)Enum.Parse(typeof(OpenPhotoEffect), setting["openingEffectWithPhotoes"].ToString());
            _openingEffectSpeed = Convert.ToInt32(setting["openingEffectSpeed"]);
            _rollingImgSpeed = Convert.ToInt32(setting["rollingImgSpeed"]);
            _pureModeRollingNumSpeed = Convert.ToInt32(setting["pureNumLotteryRollingSpeed"]);
            _openingLeastPhoto = Convert.ToInt32(setting["openingLeastPhoto"]);
            _backGroundFrameImg = Image.FromFile(setting["frameBack"].ToString(), true);
            updateCoverProcessBar(10, 0);

            //字体、背景与标题
            cancelFontAndBackConfig();
            // These capture the label fonts as they are after cancelFontAndBackConfig has run.
            _fontLblID = lblID.Font;
            _fontLblBin = lblBin1.Font;
            // The style is stored as FontStyle flag bits, so 3 means Bold plus Italic.
            lblCurrLottery.Font = new Font(setting["currLotteryFontName"].ToString(), (float)Convert.ToDouble(setting["currLotteryFontSize"]),
                                           (FontStyle)Convert.ToInt32(setting["currLotteryFontStyle"]));
            lblCurrLottery.ForeColor = getColorByName(setting["currLotteryFontColor"].ToString());
            lblPartyName_line1.Text = setting["gameTitleContent"].ToString();
            // The literal text null marks an absent second title line, and the label keeps its
            // designed text.
            if (setting["gameTitleContentLine2"].ToString().Trim() != "null")
            {
                lblPartyName_line2.Text = setting["gameTitleContentLine2"].ToString();
            }
            updateCoverProcessBar(10, 0);

            initLottery(false, 0.5);
            clearScreen();
            updateCoverProcessBar(100, 1);
            _formCover.Close();

            loadUserGuide(0);
        }

        //从数据库读取参加抽奖人员：未中奖者按id排在前，已中奖者排在后，并重新载入照片或滚动图片
        public void initLottery(bool displayProcessBar, double coverInc)
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // Ordering by id keeps both passes below in id order.
            DataTable users = db.ExecuteDataSet(CommandType.Text, "Select [id],[lottery] from [users] order by [id]").Tables[0];
            noLotteryList = new string[users.Rows.Count];
            lotteryTimes = new int[users.Rows.Count];
            currNoLotteryNum = 0;
            totalLotteried = 0;
            foreach (DataRow user in users.Rows)
            {
                // The first pass fills the front with undrawn ids; the second pass appends drawn
                // ids after them. For ids 1, 2, 3 with lottery 0, 2, 0 the list becomes [1, 3, 2],
                // with currNoLotteryNum 2 and totalLotteried 1.
                if (Convert.ToInt32(user["lottery"]) == 0)
                    noLotteryList[currNoLotteryNum++] = user["id"].ToString();
            }
            foreach (DataRow user in users.Rows)
            {
                if (Convert.ToInt32(user["lottery"]) != 0)
                    noLotteryList[currNoLotteryNum + totalLotteried++] = user["id"].ToString();
            }
            _totalNeedLotteryNum = getOnLotteryNum();

            // Any other effect mode loads neither the photo array nor the rolling-image array.
            if (_openingEffectMode == OpenPhotoEffect.PhotoSwitch)
                initPhotoesArray(displayProcessBar, coverInc);
            else if (_openingEffectMode == OpenPhotoEffect.ImageSwitch)
                initRollingImgArray(displayProcessBar, coverInc);
        }

        //程序退出时对数据库加密：只在启动时解密成功(_dataFileDecrypted)后才需要；
        //本程序不含解密，_dataFileDecrypted 总为 false，数据库文件保持原样
        public static void encrypt()
        {
        }

        #endregion

        #region "抽奖类型"

        //设置当前的抽奖类型id
        private void setCurrLotteryType(string name)
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            // Passing the name as a parameter keeps quotes in prize names from altering the SQL.
            System.Data.Common.DbCommand cmd = db.GetSqlStringCommand("Select [id] from [lotteryType] where [name]=?");
            db.AddInParameter(cmd, "name", DbType.String, name);
            // Rows[0] throws when no prize has this name; if names repeat, the first returned row
            // is used.
            currentLotteryType = Convert.ToInt32(db.ExecuteDataSet(cmd).Tables[0].Rows[0]["id"]);
        }

        //该奖项已经抽出的人数
        private int getCurrLotteried(int lotteryTypeId)
        {
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");
            System.Data.Common.DbCommand cmd = db.GetSqlStringCommand("Select count(*) from [users] where [lottery]=?");
            db.AddInParameter(cmd, "lottery", DbType.Int32, lotteryTypeId);
            // count(*) always yields one row, 0 when nobody has this prize.
            return Convert.ToInt32(db.ExecuteDataSet(cmd).Tables[0].Rows[0][0]);
        }

        #endregion

        #region "照片与主菜单"

        //设置照片文件夹：保存到Settings的photoDir，并从新文件夹重新载入照片
        private void menuItemSetPhotoes_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("../../Settings.xml");
            // photoDir must already contain text; an empty element has no text node and the next
            // lines throw.
            XmlNode photoDir = doc.SelectSingleNode("//settings/photoDir/text()");
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.Description = recommendPhotoSize();
            // A relative stored path is resolved against the working directory to seed the dialog.
            folderDialog.SelectedPath = Path.GetFullPath(photoDir.Value);
            if (folderDialog.ShowDialog() != DialogResult.OK) return;
            // Stored with exactly one trailing separator: both "/home/a/photos" and
            // "/home/a/photos/" become "/home/a/photos/".
            photoDir.Value = folderDialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            doc.Save("../../Settings.xml");
            initPhotoesArray(true, 0);
        }

        //显示或隐藏主菜单
        private void toolMenuDisplayMenu_Click(object sender, EventArgs e)
        {
            toolStripContainer1.Visible = !toolStripContainer1.Visible;
            _mainMenuHeight = 15;
        }

        #endregion
    }
}
