/*
 * Switches the lottery display between photo mode and pure-number mode, writes the chosen mode
 * into Settings.xml and restyles the lblID label from values stored in the same file. Both menu
 * handlers act only when the shared _lotMode field holds the other mode, so a repeated click
 * changes nothing. adjustLblID_PureMode resizes the label around its centre and picks or scales
 * its background image. The file also holds a clamped progress-bar helper for the cover form, a
 * small WMI completion holder, and the enums for mode, opening effect and language with their
 * static defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;
using System.Configuration;
using System.Management;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace Lottery
{
    /// <summary>
    /// 抽奖主界面
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region "字段定义"

        #region Imports

        /// <summary>
        /// 简体中文界面上的人数
        /// </summary>
        public static int _MaxPeople = 100000;

        /// <summary>
        /// 数据库文件是否解密成功
        /// </summary>
        public static bool _dataFileDecrypted = false;

        ///assemblyinfo是否需要自动更新
        public static String[] runUpdate = { "false" };

        #endregion

        #endregion

        #region "菜单"
        #region "菜单::抽奖模式"

        /// <summary>
        /// Runs only when the current mode is Number. It flips _lotMode to Photo and updates the
        /// check marks on both the main menu and the right-click menu so they agree. It then
        /// persists the mode, clears the screen and reapplies the photo-mode label style.
        /// </summary>
        public void menuItem_LotMode_Photo_Click(System.Object sender, System.EventArgs e)
        {
            //用于载入照片抽奖
            XmlDocument xdoc = new XmlDocument();
            XmlNode snode = null;
            if (_lotMode == FormMain.LotteryMode.Number)
            {
                _lotMode = FormMain.LotteryMode.Photo;
                this.menuItem_LotMode_Photo.Checked = true;
                this.menuItem_LotMode_PickNum.Checked = false;
                this.rightMenu_PickPhotoMode.Checked = true;
                this.rightMenu_PickNumMode.Checked = false;

                // The XPath selects the text node of lotteryMode, so assigning Value replaces the
                // stored word in place. The same loaded document is reused below for the style
                // reads, after it has been saved.
                xdoc.Load(@"../../Settings.xml");
                snode = xdoc.SelectSingleNode("//settings/lotteryMode/text()");
                snode.Value = "Photo";
                xdoc.Save(@"../../Settings.xml");

                this.clearScreen();

                //adjust lblID Size
                lblID.Size = new System.Drawing.Size(220, 50);

                //adjust Lbl_id style
                snode = xdoc.SelectSingleNode("//settings/numberFontName/text()");
                // Each style value is read from its own text node. The style is stored as an
                // integer and cast to FontStyle flags, so 1 gives Bold and 3 gives Bold plus
                // Italic.
                string fontName = snode.Value.ToString();
                snode = xdoc.SelectSingleNode("//settings/numberFontSize/text()");
                float fontSize = (float)System.Convert.ToDouble(snode.Value);
                snode = xdoc.SelectSingleNode("//settings/numberFontStyle/text()");
                FontStyle fontStyle = (FontStyle)System.Convert.ToInt32(snode.Value);
                lblID.Font = new Font(fontName, fontSize, fontStyle);
                // The applied font is also kept in _fontLblID so that field stays in step with
                // what lblID shows.
                _fontLblID = lblID.Font;

                snode = xdoc.SelectSingleNode("//settings/idBack/text()");
                // GetFullPath resolves the stored idBack path against the current working
                // directory before the image is loaded.
                lblID.Image = System.Drawing.Image.FromFile(Path.GetFullPath(snode.Value.ToString()));
                snode = xdoc.SelectSingleNode("//settings/numberColor/text()");
                lblID.ForeColor = getColorByName(snode.Value.ToString());
            }
            else
            {

            }
        }

        /// <summary>
        /// Mirror of the photo handler, running only when the current mode is Photo. It writes
        /// "Number" to the settings and styles lblID from the pureNumLottery* keys instead of the
        /// number* keys.
        /// </summary>
        public void menuItem_LotMode_PickNum_Click(System.Object sender, System.EventArgs e)
        {
            //用于数字形式抽奖
            XmlDocument xdoc = new XmlDocument();
            XmlNode snode = null;
            if (_lotMode == FormMain.LotteryMode.Photo)
            {
                _lotMode = FormMain.LotteryMode.Number;
                this.menuItem_LotMode_Photo.Checked = false;
                this.menuItem_LotMode_PickNum.Checked = true;
                this.rightMenu_PickPhotoMode.Checked = false;
                this.rightMenu_PickNumMode.Checked = true;

                xdoc.Load(@"../../Settings.xml");
                snode = xdoc.SelectSingleNode("//settings/lotteryMode/text()");
                snode.Value = "Number";
                xdoc.Save(@"../../Settings.xml");

                this.clearScreen();
                //adjust Lbl_id style
                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryFontName/text()");
                string fontName = snode.Value.ToString();
                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryFontSize/text()");
                float fontSize = (float)System.Convert.ToDouble(snode.Value);
                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryFontStyle/text()");
                FontStyle fontStyle = (FontStyle)System.Convert.ToInt32(snode.Value);
                lblID.Font = new Font(fontName, fontSize, fontStyle);
                _fontLblID = lblID.Font;

                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryFontColor/text()");
                lblID.ForeColor = getColorByName(snode.Value.ToString());

                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryBackSizeStyle/text()");
                int backStyle = System.Convert.ToInt32(snode.Value.ToString());

                snode = xdoc.SelectSingleNode("//settings/pureNumLotteryBackImg/text()");
                string backImgOriginPath = snode.Value.ToString();
                // pureNumLotteryBackSizeStyle selects the label size: 0 gives 200x60, 1 gives
                // 400x120, 2 gives 220x50 and 3 gives 440x100. Any other value keeps this 100x100
                // default.
                Size newSize = new Size(100, 100);
                if (backStyle == 0)
                {
                    //200*60size
                    newSize = new Size(200, 60);
                }
                else if (backStyle == 1)
                {
                    //400*120
                    newSize = new Size(400, 120);
                }
                else if (backStyle == 2)
                {
                    //220*50
                    newSize = new Size(220, 50);
                }
                else if (backStyle == 3)
                {
                    //440*100
                    newSize = new Size(440, 100);
                }

                // backStyle is passed along as well as the size so the helper can choose the
                // bundled image drawn for that size.
                adjustLblID_PureMode(newSize, backImgOriginPath, backStyle);
            }
            else
            {

            }
        }
        /// <summary>
        /// 用于纯数字抽奖模式，调整屏幕显示中的说明，主要调整lblNum的背景和size
        /// </summary>
        /// <param name="newSize"></param>
        /// <param name="backImgOriginPath"></param>
        /// <param name="sizeStyle"></param>
        /// <remarks></remarks>
        public void adjustLblID_PureMode(Size newSize, string backImgOriginPath, int sizeStyle)
        {
            //*调整lblID的Location，使得corresponding的size发生变化而其中心位置不变
            lblID.Location = new Point(lblID.Location.X - System.Convert.ToInt32((newSize.Width - lblID.Width) / 2d), lblID.Location.Y - System.Convert.ToInt32((newSize.Height - lblID.Height) / 2d));
            // The new location is computed from the old Width and Height, so it must be set before
            // Size changes. For example, going from 220 to 400 wide shifts X left by 90, which
            // keeps the centre fixed.
            lblID.Size = newSize;

            // Both sides are full paths, so a relative defaultIdBack app setting still matches an
            // absolute stored path. In this branch, a sizeStyle outside 0 to 3 leaves the current
            // Image in place.
            if (backImgOriginPath == Path.GetFullPath(ConfigurationManager.AppSettings["defaultIdBack"]))
            {
                //使用默认背景_根据指定size大小，选取相应背景图
                if (sizeStyle == 0)
                {
                    //200*60size
                    lblID.Image = System.Drawing.Image.FromFile(@"../../img/rollingNumBack.jpg");
                }
                else if (sizeStyle == 1)
                {
                    //400*120
                    lblID.Image = System.Drawing.Image.FromFile(@"../../img/rollingNumBack_Big.jpg");
                }
                else if (sizeStyle == 2)
                {
                    //220*50
                    lblID.Image = System.Drawing.Image.FromFile(@"../../img/rollingNumBack_Wider.jpg");
                }
                else if (sizeStyle == 3)
                {
                    //440*100
                    lblID.Image = System.Drawing.Image.FromFile(@"../../img/rollingNumBack_WiderAndBig.jpg");
                }
            }
            else
            {
                //*使用新设置的背景_调整大小并设置为lblID的背景
                DataSet ds = new DataSet();
                // In this branch the image path is read again from the first row of Settings.xml,
                // column pureNumLotteryBackImg, rather than taken from backImgOriginPath.
                ds.ReadXml(@"../../Settings.xml");
                System.Drawing.Image oriImg = System.Drawing.Image.FromFile(ds.Tables[0].Rows[0]["pureNumLotteryBackImg"].ToString(), true);
                // GetThumbnailImage scales the picture to exactly newSize, ignoring aspect ratio.
                // Disposing the original afterwards releases the file handle that Image.FromFile
                // keeps open.
                lblID.Image = oriImg.GetThumbnailImage(newSize.Width, newSize.Height, null, new System.IntPtr());
                oriImg.Dispose();
            }
        }

        /// <summary>
        /// 增加获取当前模式的函数，以供日后扩展使用
        /// </summary>
        /// <returns></returns>
        public FormMain.LotteryMode getLotMode()
        {
            // Returns the same field that the two mode menu handlers toggle.
            return _lotMode;
        }

        #endregion

        #endregion

        #region "连续抽取中滚动图切换处理"
        /// <summary>
        /// Each of these delegates takes no input and hands back an Int32 through its out
        /// parameter.
        /// </summary>
        public delegate void DeleDisplayIDs(out Int32 threadId);

        public delegate void DeleDisplayPhotoes(out Int32 threadId);

        public delegate void DeleDisplayImgs(out Int32 threadId);

        #endregion

        #region "定时精确更新封面进度条"
        /// <summary>
        /// A type of 0 adds incValue to the current value, and a type of 1 replaces the value with
        /// incValue. Any other type returns without touching the bar.
        /// </summary>
        private void updateCoverProcessBar(int incValue, int type)
        {
            //int type = 0:increase; type = 1:substitute
            //int incValue = Progress.Value+IncValue(%), increase the Progress with incValue percent
            //int incValue = Progress.Value; substitute the Progress with incValue percent
            int desiredValue = 0;
            if (type == 0)
                desiredValue = _formCover.progressBar1.Value + incValue;
            else if (type == 1)
                desiredValue = incValue;
            else return;
            // Only the upper end is clamped, so a current value of 95 plus an increment of 10
            // becomes 100 rather than 105.
            if (desiredValue > 100)
                desiredValue = 100;
            _formCover.progressBar1.Value = desiredValue;
            // Refresh repaints the bar immediately instead of waiting for the next paint message.
            _formCover.progressBar1.Refresh();
        } //end (private)updateCoverProcessBar

        #endregion

        #region "检查更新"

        #region "连通性检查"
        /// <summary>
        /// Done matches the ObjectReady event signature of a WMI operation observer. When the event
        /// fires, it stores the delivered object and sets complete, so a caller can poll Complete
        /// and then read Obj. Until Done has run, Complete is false and Obj is null.
        /// </summary>
        public class HandleObjectReady
        {
            private bool complete;

            /// <summary>
            /// 完全的-网络管理
            /// </summary>
            public bool Complete
            {
                get { return complete; }
            }

            /// <summary>
            /// 获得目标
            /// </summary>
            public ManagementBaseObject Obj
            {
                get { return obj; }
            }

            ManagementBaseObject obj;

            public void Done(object sender, ObjectReadyEventArgs e)
            {
                complete = true;
                obj = e.NewObject;
            }
        }

        private delegate bool DeleTestConnection();

        #endregion

        #endregion

        #region "数字抽奖"

        /// <summary>
        /// 抽奖模式
        /// </summary>
        public enum LotteryMode : int
        {
            /// <summary>
            /// These explicit values back _lotMode. The menu handlers move only between these two
            /// states.
            /// </summary>
            Photo = 1,
            Number = 2
        }

        #endregion

        #region "开场影像和开场动画效果"

        /// <summary>
        /// 打开场炫效果设置
        /// </summary>
        public enum OpenPhotoEffect : int
        {
            GIF = 1,
            PhotoSwitch = 2,
            ImageSwitch = 3
        }

        #endregion

        #region "语言"
        /// <summary>
        /// 语言枚举变量
        /// </summary>
        public enum Lang : int
        {
            /// <summary>
            /// CHS is the starting language, matching the zh-CN culture created below.
            /// </summary>
            CHS = 1,
            EN = 2
        }
        /// <summary>
        /// 现有默认语言为简体中文
        /// </summary>
        public static Lang _currLang = Lang.CHS;
        /// <summary>
        /// 创建CultureInfo的对象，用于设置程序运用的语言类别
        /// </summary>
        public static System.Globalization.CultureInfo _currentCulture = new System.Globalization.CultureInfo("zh-CN");
        #endregion
    }
}
