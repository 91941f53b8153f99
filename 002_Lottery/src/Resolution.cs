/*
 * Computes pixel sizes, gaps and positions for three photo layouts (normal, big portrait and big
 * landscape) and a pure number bar, tuned to the primary monitor's resolution. The constructor
 * matches the screen size against a fixed list. If it matches, it may copy a resolution-specific
 * background image, then calls setX for width-dependent fields and setY for height-dependent ones.
 * It then calls reloadAfterLotterybinWideChanged, which reads lblBinMode from Settings.xml. Wide
 * mode layers size overrides on top of the current values. Otherwise every field is reset and
 * setX/setY are applied again.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;


namespace Lottery
{
    /// <summary>
    /// All layout values are public mutable fields, so any reader sees whatever the most recent
    /// constructor or reload call wrote.
    /// </summary>
    public class Resolution
    {
        /// <summary>
        /// Photo frame sizes per mode; setX writes the widths and setY the heights, except that
        /// setY's 720 case also writes the big landscape width.
        /// </summary>
        public int photoFrameWidth_NormalMode=260;
        public int photoFrameHeight_NormalMode=320;

        public int photoFrameWidth_BigLandScapeMode=700;
        public int photoFrameHeight_BigLandScapeMode=490;

        public int photoFrameWidth_PortraitMode=445;
        public int photoFrameHeight_PortraitMode=550;

        /// <summary>
        /// Normal mode spacing; these initial values are the ones a 1280x800 screen keeps, because
        /// setX(1280) and setY(800) change nothing.
        /// </summary>
        public int normalMode_colGap_winnerAndFrame_doubleCol=100;
        public int normalMode_colGap_winnerandFrame_SingleCol = 200;
        public int normalMode_rowGapBetweenShowIDandPhoto=30;
        public int normalMode_showPhotoY=250;
        public int normalMode_lblTipLocationHeight=40;
        public int normalMode_winnerNameYDist = 0;
        /// <summary>
        /// Size is (width, height), so the default winner list box is 200 wide and 60 tall.
        /// </summary>
        public Size normalMode_winnerListSize=new Size(200,60);
        public int normalMode_lotteryOpenButtonDistanceY = 40;

        /// <summary>
        /// Big portrait mode spacing; the two double-column gaps are written by setX and also by
        /// the wide-frame branch of reloadAfterLotterybinWideChanged.
        /// </summary>
        public int bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 100;
        public int bigPortraitMode_WinnerColGap_doubleCol = 40;
        public int bigPortraitMode_colGap_winnerAndFrame_SingleCol = 180;
        public int bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 40;
        public int bigPortraitMode_showPhotoY = 130;
        public int bigPortraitMode_lblTipLocationHeight=40;
        public int bigPortraitMode_winnerNameYDist = 0;
        public Size bigPortraitMode_winnerListSize=new Size(184,55);
        /// <summary>
        /// An absolute point rather than an offset, so setY gives a separate one for each height,
        /// e.g. (1740, 990) at 1080.
        /// </summary>
        public Point bigPortraitMode_lotteryOpenButtonPos = new Point(1150, 740);

        /// <summary>
        /// Big landscape mode row gaps come from setY; winnerNameXDist and the two list sizes come
        /// from setX or the wide-frame branch.
        /// </summary>
        public int bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow=10;
        public int bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow=20;
        public int bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow=5;
        public int bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow=10;
        public int bigLandScapeMode_rowGapBetweenRows_doubleRow=10;
        public int bigLandScapeMode_rowGap_lblTipAndPhotoFrame=6;
        public int bigLandScapeMode_showPhotoY=70;
        public int bigLandScapeMode_winnerNameXDist = 0;
        public Size bigLandScapeMode_winnerListSize = new Size(167, 50);
        public Size bigLandScapeMode_winnerListSize_Bigger = new Size(200, 60);
        public Point bigLandScapeMode_lotteryOpenButtonPos = new Point(1150, 746);

        /// <summary>
        /// Written only by setX and the narrow-frame reset, never by setY or the wide-frame branch.
        /// </summary>
        public Size pureNumMode_NumberBarSize = new Size(250, 55);

        /// <summary>
        /// Both formBack in Settings.xml and defaultFormBack in the app settings must be present,
        /// or the comparison below throws before any layout is chosen.
        /// </summary>
        public Resolution()
        {
            // Only the primary monitor is measured; a window on a second screen gets the primary's
            // layout.
            int x = SystemInformation.PrimaryMonitorSize.Width;          //当前分辨率下的屏幕宽和高
            int y = SystemInformation.PrimaryMonitorSize.Height;
            DataSet settingTable = new DataSet();
            // The relative path is resolved against the working directory, and only the first row
            // of the first table is read.
            settingTable.ReadXml("../../Settings.xml");
            bool usingDefaultFormBack = false;
            // Both sides go through GetFullPath so a relative and an absolute spelling of the same
            // file compare equal; the skin image is copied only when the configured background is
            // the default one.
            if (Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()) == Path.GetFullPath(ConfigurationManager.AppSettings["defaultFormBack"].ToString()))
                usingDefaultFormBack = true;
            // Both dimensions must match exactly; for example, 1280x768 matches no pair and ends
            // in the dialog branch.
            if (x == 800 && y == 600)
            {
                setX(800);
                setY(600);
                // Copying with overwrite set to true replaces the configured background file
                // itself, so the default background now holds this resolution's image.
                if(usingDefaultFormBack)
                    File.Copy("../../skins/800.600/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()),true);
            }
            else if (x == 1280 && y == 800)
            {
                setX(1280);
                setY(800);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1280.800/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()),true);
            }
            else if (x == 1280 && y == 720)
            {
                setX(1280);
                setY(720);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1280.720/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1920 && y == 1080)
            {
                setX(1920);
                setY(1080);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1920.1080/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1280 && y == 1024)
            {
                setX(1280);
                setY(1024);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1280.1024/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1440 && y == 900)
            {
                setX(1440);
                setY(900);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1440.900/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1680 && y == 1050)
            {
                setX(1680);
                setY(1050);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1680.1050/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1024 && y == 768)
            {
                setX(1024);
                setY(768);
                if (usingDefaultFormBack)
                    File.Copy("../../skins/1024.768/formBack.jpg", Path.GetFullPath(settingTable.Tables[0].Rows[0]["formBack"].ToString()), true);
            }
            else if (x == 1152 && y == 512)//轨道专用
            {
                setX(1152);
                setY(512);
            }
            else
            {
                // The dialog is modal, and the monitor size is read again after it closes, so a
                // resolution change made while it was open is picked up.
                new FormResolution().ShowDialog();
                x=SystemInformation.PrimaryMonitorSize.Width;
                y=SystemInformation.PrimaryMonitorSize.Height;
                // Same pairs as above but with no background copy; if the size still matches none,
                // setX and setY are skipped and every field keeps its initial value.
                if (x == 800 && y == 600)
                {
                    setX(800);
                    setY(600);
                }
                else if (x == 1280 && y == 800)
                {
                    setX(1280);
                    setY(800);
                }
                else if (x == 1280 && y == 720)
                {
                    setX(1280);
                    setY(720);
                }
                else if (x == 1920 && y == 1080)
                {
                    setX(1920);
                    setY(1080);
                }
                else if (x == 1280 && y == 1024)
                {
                    setX(1280);
                    setY(1024);
                }
                else if (x == 1440 && y == 900)
                {
                    setX(1440);
                    setY(900);
                }
                else if (x == 1680 && y == 1050)
                {
                    setX(1680);
                    setY(1050);
                }
                else if (x == 1024 && y == 768)
                {
                    setX(1024);
                    setY(768);
                }
                else if (x == 1152 && y == 512)
                {
                    setX(1152);
                    setY(512);
                }
            }

            // Runs on every path, including the unmatched one, so the frame mode from Settings.xml
            // always gets the last word.
            reloadAfterLotterybinWideChanged();
        }

        /// <summary>
        /// Rereads the screen size and Settings.xml on each call, so calling it again picks up a
        /// changed lblBinMode or resolution.
        /// </summary>
        public void reloadAfterLotterybinWideChanged()
        {
            int x = SystemInformation.PrimaryMonitorSize.Width;          //当前分辨率下的屏幕宽和高
            int y = SystemInformation.PrimaryMonitorSize.Height;
            DataSet settingTable=new DataSet();
            settingTable.ReadXml("../../Settings.xml");
            // Only the exact string "1" selects the wide frame; "0", an empty value or anything
            // else takes the narrow branch.
            if (settingTable.Tables[0].Rows[0]["lblBinMode"].ToString() == "1")//宽边框
            {
                // Switches on width alone, so the 1280 case serves 1280x720, 1280x800 and
                // 1280x1024 alike. Nothing is reset first: fields a case does not name keep the
                // values setX/setY already wrote, and an unlisted width such as 1366 changes
                // nothing.
                switch (x)//根据宽度设置框的宽度，如果lblMode=0，不会执行
                {
                    // At 1920x1080, setX had set winnerNameXDist to 90 and the big landscape list
                    // to 184x55; this case raises them to 160 and 270x55, while the big portrait
                    // column gaps keep setX's 200 and 60.
                    case 1920://rowFeedBack:{540,300}
                        normalMode_winnerListSize=new Size(350,70);
                        bigPortraitMode_winnerListSize=new Size(350,70);
                        bigLandScapeMode_winnerListSize=new Size(270,55);
                        bigLandScapeMode_winnerListSize_Bigger=new Size(300,65);

                        bigLandScapeMode_winnerNameXDist = 160;

                        break;
                    case 1680://rowFeedback {520,290}
                        normalMode_winnerListSize=new Size(300,65);
                        bigPortraitMode_winnerListSize=new Size(300,58);
                        bigLandScapeMode_winnerListSize=new Size(270,55);
                        bigLandScapeMode_winnerListSize_Bigger=new Size(300,60);
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 120;
                        bigPortraitMode_WinnerColGap_doubleCol=60;

                        bigLandScapeMode_winnerNameXDist = 100;
                        break;
                    case 1440://rowFeedback{520,290} rowFeedback {520,340}
                        normalMode_winnerListSize=new Size(300,65);
                        bigPortraitMode_winnerListSize=new Size(270,55);
                        bigLandScapeMode_winnerListSize=new Size(240,50);
                        bigLandScapeMode_winnerListSize_Bigger=new Size(270,55);
                        normalMode_colGap_winnerAndFrame_doubleCol = 125;
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 130;
                        bigLandScapeMode_winnerNameXDist = 70;
                        break;
                    case 1280://rowFeedback{480,300} {480,280}
                        normalMode_winnerListSize = new Size(280, 60);
                        bigPortraitMode_winnerListSize = new Size(250, 55);
                        bigLandScapeMode_winnerListSize = new Size(220, 50);
                        bigLandScapeMode_winnerListSize_Bigger = new Size(250, 60);
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 80;
                        bigPortraitMode_WinnerColGap_doubleCol=60;

                        bigLandScapeMode_winnerNameXDist = 50;
                        break;
                    case 1152:
                        normalMode_winnerListSize = new Size(265, 60);
                        bigPortraitMode_winnerListSize = new Size(240, 55);
                        bigLandScapeMode_winnerListSize = new Size(205, 50);
                        bigLandScapeMode_winnerListSize_Bigger = new Size(240, 60);
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 80;
                        bigPortraitMode_WinnerColGap_doubleCol = 48;

                        bigLandScapeMode_winnerNameXDist = 35;
                        break;
                    case 1024://rowFeedBack:{440,280}
                        normalMode_winnerListSize=new Size(250,60);
                        bigPortraitMode_winnerListSize=new Size(230,55);
                        bigLandScapeMode_winnerListSize=new Size(190,50);
                        bigLandScapeMode_winnerListSize_Bigger=new Size(230,60);
                        normalMode_colGap_winnerAndFrame_doubleCol=80;
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol=35;
                        bigPortraitMode_WinnerColGap_doubleCol=20;
                        bigPortraitMode_colGap_winnerAndFrame_SingleCol=135;

                        bigLandScapeMode_winnerNameXDist = 10;
                        break;
                    // This case does not set winnerNameXDist, so at 800 wide it keeps the -30 that
                    // setX wrote.
                    case 800:
                        normalMode_winnerListSize=new Size(240,60);
                        bigPortraitMode_winnerListSize=new Size(193,55);
                        bigLandScapeMode_winnerListSize = new Size(155, 42);
                        bigLandScapeMode_winnerListSize_Bigger=new Size(210,55);
                        normalMode_colGap_winnerAndFrame_doubleCol = 17;
                        normalMode_colGap_winnerandFrame_SingleCol = 150;
                        bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 10;
                        bigPortraitMode_WinnerColGap_doubleCol = 5;
                        bigPortraitMode_colGap_winnerAndFrame_SingleCol = 50;
                        break;
                }
                
            }
            else//窄边框
            {
                // Resets every field to the same literals as the field initializers, so a change
                // to a default has to be made in both places.
                photoFrameWidth_NormalMode = 260;
                photoFrameHeight_NormalMode = 320;
                photoFrameWidth_BigLandScapeMode = 700;
                photoFrameHeight_BigLandScapeMode = 490;
                photoFrameWidth_PortraitMode = 445;
                photoFrameHeight_PortraitMode = 550;
                normalMode_colGap_winnerAndFrame_doubleCol = 100;
                normalMode_colGap_winnerandFrame_SingleCol = 200;
                normalMode_rowGapBetweenShowIDandPhoto = 30;
                normalMode_showPhotoY = 250;
                normalMode_lblTipLocationHeight = 40;
                normalMode_winnerNameYDist = 0;
                normalMode_winnerListSize = new Size(200, 60);
                normalMode_lotteryOpenButtonDistanceY = 40;
                bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 100;
                bigPortraitMode_WinnerColGap_doubleCol = 40;
                bigPortraitMode_colGap_winnerAndFrame_SingleCol = 180;
                bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 40;
                bigPortraitMode_showPhotoY = 130;
                bigPortraitMode_lblTipLocationHeight = 40;
                bigPortraitMode_winnerNameYDist = 0;
                bigPortraitMode_winnerListSize = new Size(184, 55);
                bigPortraitMode_lotteryOpenButtonPos = new Point(1150, 740);
                bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 10;
                bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 20;
                bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 5;
                bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 10;
                bigLandScapeMode_rowGapBetweenRows_doubleRow = 10;
                bigLandScapeMode_rowGap_lblTipAndPhotoFrame = 6;
                bigLandScapeMode_showPhotoY = 70;
                bigLandScapeMode_winnerNameXDist = 0;
                bigLandScapeMode_winnerListSize = new Size(167, 50);
                bigLandScapeMode_winnerListSize_Bigger = new Size(200, 60);
                bigLandScapeMode_lotteryOpenButtonPos = new Point(1150, 746);
                pureNumMode_NumberBarSize = new Size(250, 55);
                // Applies the resolution tables again on top of the reset; an unlisted width or
                // height leaves the defaults in place.
                setX(x);
                setY(y);
            }
        }


        /// <summary>
        /// Sets only width-dependent fields. An unlisted width changes nothing, and fields a case
        /// skips keep their current values, which on a fresh object are the initializers.
        /// </summary>
        private void setX(int xResolution)
        {
            switch (xResolution)
            {
                // For example, at 1920 the normal frame goes from 260 to 406 wide, and the
                // single-column gap goes from 200 to 500.
                case 1920://rowFeedBack:{540,300}
                    photoFrameWidth_NormalMode=406;
                    photoFrameWidth_PortraitMode=647;

                    photoFrameWidth_BigLandScapeMode=1000;
                    normalMode_colGap_winnerAndFrame_doubleCol=230;
                    normalMode_colGap_winnerandFrame_SingleCol = 500;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol=200;
                    bigPortraitMode_WinnerColGap_doubleCol=60;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol=280;

                    bigLandScapeMode_winnerNameXDist = 90;
                    bigLandScapeMode_winnerListSize=new Size(184,55);

                    pureNumMode_NumberBarSize = new Size(350, 70);

                    break;
                case 1680://rowFeedback {520,290}
                    photoFrameWidth_NormalMode = 341;
                    photoFrameWidth_PortraitMode = 566;

                    photoFrameWidth_BigLandScapeMode=900;
                    normalMode_colGap_winnerAndFrame_doubleCol = 200;
                    normalMode_colGap_winnerandFrame_SingleCol = 380;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 200;
                    bigPortraitMode_WinnerColGap_doubleCol = 60;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol = 260;

                    bigLandScapeMode_winnerNameXDist = 80;
                    bigLandScapeMode_winnerListSize=new Size(184,55);

                    pureNumMode_NumberBarSize = new Size(300, 58);

                    break;
                case 1440://rowFeedback{520,290} rowFeedback {520,340}
                    photoFrameWidth_NormalMode = 341;
                    photoFrameWidth_PortraitMode = 510;

                    photoFrameWidth_BigLandScapeMode=780;
                    normalMode_colGap_winnerAndFrame_doubleCol=155;
                    normalMode_colGap_winnerandFrame_SingleCol = 400;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 160;
                    bigPortraitMode_WinnerColGap_doubleCol = 50;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol = 220;

                    bigLandScapeMode_winnerNameXDist = 70;
                    bigLandScapeMode_winnerListSize=new Size(184,55);

                    pureNumMode_NumberBarSize = new Size(270, 55);

                    break;
                // Empty case: at 1280 wide the initializer values are kept as they are.
                case 1280://rowFeedback{480,300} {480,280}
                    break;
                // Leaves photoFrameWidth_NormalMode and the normal mode gaps at their defaults and
                // changes only the portrait and landscape widths and gaps.
                case 1152://rowFeedback{448,280}
                    photoFrameWidth_PortraitMode = 317;

                    photoFrameWidth_BigLandScapeMode = 760;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 60;
                    bigPortraitMode_WinnerColGap_doubleCol = 35;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol = 180;
                    break;
                case 1024://rowFeedBack:{440,280}
                    photoFrameWidth_BigLandScapeMode=680;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol=80;
                    bigPortraitMode_WinnerColGap_doubleCol=35;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol=170;
                    pureNumMode_NumberBarSize = new Size(230, 55);
                    break;
                // Also sets the larger landscape list size, and gives a negative winnerNameXDist
                // of -30.
                case 800://rowFeedback:{400,240}
                    photoFrameWidth_PortraitMode = 380;
                    photoFrameWidth_BigLandScapeMode=500;
                    bigLandScapeMode_winnerListSize=new Size(143,42);
                    bigLandScapeMode_winnerListSize_Bigger=new Size(184,55);
                    normalMode_colGap_winnerAndFrame_doubleCol = 30;
                    normalMode_colGap_winnerandFrame_SingleCol = 160;
                    bigPortraitMode_colGap_lefWinnerAndFrame_doubleCol = 15;
                    bigPortraitMode_WinnerColGap_doubleCol = 10;
                    bigPortraitMode_colGap_winnerAndFrame_SingleCol = 60;
                    bigLandScapeMode_winnerNameXDist = -30;
                    pureNumMode_NumberBarSize = new Size(193, 55);
                    break;
            }
        }

        /// <summary>
        /// Sets only height-dependent fields, plus the button points and the 720 case's frame
        /// width. An unlisted height changes nothing.
        /// </summary>
        private void setY(int yResolution)
        {
            switch (yResolution)
            {
                // For example, at 1080 the normal frame height goes from 320 to 500, and the big
                // landscape open button moves to (1740, 1015).
                case 1080://rowFeedBack:{540,300},    {904,516}
                    photoFrameHeight_NormalMode=500;
                    photoFrameHeight_PortraitMode=800;
                    photoFrameHeight_BigLandScapeMode=700;
                    normalMode_rowGapBetweenShowIDandPhoto=60;
                    normalMode_showPhotoY=280;
                    normalMode_lblTipLocationHeight=50;
                    normalMode_winnerNameYDist = 60;
                    normalMode_lotteryOpenButtonDistanceY = 70;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner=90;
                    bigPortraitMode_showPhotoY=160;
                    bigPortraitMode_lblTipLocationHeight=40;
                    bigPortraitMode_winnerNameYDist = 40;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1740, 990);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow=30;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow=25;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow=20;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow=10;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow=10;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame=20;
                    bigLandScapeMode_showPhotoY=100;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1740, 1015);
                    break;
                case 1050://rowFeedback {520,290}     {840,514}
                    photoFrameHeight_NormalMode=420;
                    photoFrameHeight_PortraitMode=700;
                    photoFrameHeight_BigLandScapeMode=630;
                    normalMode_rowGapBetweenShowIDandPhoto=60;
                    normalMode_showPhotoY=310;
                    normalMode_lblTipLocationHeight=65;
                    normalMode_winnerNameYDist = 60;
                    normalMode_lotteryOpenButtonDistanceY = 60;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner=90;
                    bigPortraitMode_showPhotoY=180;
                    bigPortraitMode_lblTipLocationHeight=60;
                    bigPortraitMode_winnerNameYDist = 30;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1520, 970);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow=30;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow=35;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow=30;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow=15;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow=10;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame=20;
                    bigLandScapeMode_showPhotoY=110;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1520, 980);
                    break;
                // Leaves all photo frame heights at their current values and changes only gaps,
                // photo Y positions and button points.
                case 1024://rowFeedBACK:{500,315}  {776,540}
                    normalMode_rowGapBetweenShowIDandPhoto=60;
                    normalMode_showPhotoY=360;
                    normalMode_lblTipLocationHeight=80;
                    normalMode_winnerNameYDist = 35;
                    normalMode_lotteryOpenButtonDistanceY = 60;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner=50;
                    bigPortraitMode_showPhotoY=240;
                    bigPortraitMode_lblTipLocationHeight=80;
                    bigPortraitMode_winnerNameYDist = 10;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1140, 940);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow=50;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow=30;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow=40;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow=20;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow=15;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame=40;
                    bigLandScapeMode_showPhotoY=180;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1150, 950);
                    break;
                case 900:        //{784,460}
                    photoFrameHeight_NormalMode = 420;
                    photoFrameHeight_PortraitMode = 630;
                    photoFrameHeight_BigLandScapeMode = 546;
                    normalMode_rowGapBetweenShowIDandPhoto = 40;
                    normalMode_showPhotoY = 250;
                    normalMode_lblTipLocationHeight = 50;
                    normalMode_winnerNameYDist = 30;
                    normalMode_lotteryOpenButtonDistanceY = 50;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 70;
                    bigPortraitMode_showPhotoY = 160;
                    bigPortraitMode_lblTipLocationHeight = 50;
                    bigPortraitMode_winnerNameYDist = 10;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1310, 840);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 25;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 20;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 15;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 10;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow = 10;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame = 15;
                    bigLandScapeMode_showPhotoY = 95;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1320, 848);
                    break;
                // Empty case: an 800-high screen keeps the default heights.
                case 800:
                    break;
                case 768://rowFeedBack：{400,240}
                    photoFrameHeight_BigLandScapeMode = 476;
                    normalMode_rowGapBetweenShowIDandPhoto = 20;
                    normalMode_showPhotoY = 250;
                    normalMode_lblTipLocationHeight = 70;
                    normalMode_winnerNameYDist = -5;
                    normalMode_lotteryOpenButtonDistanceY = 30;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 45;
                    bigPortraitMode_showPhotoY = 125;
                    bigPortraitMode_lblTipLocationHeight = 45;
                    bigPortraitMode_winnerNameYDist = -5;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(900, 710);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 12;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 12;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 3;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 3;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow = 3;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame = 3;
                    bigLandScapeMode_showPhotoY = 70;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(900, 720);
                    break;
                // Also writes a width. At 1280x720, setX(1280) changes nothing, so the big
                // landscape frame becomes 650x455 here.
                case 720:
                    photoFrameWidth_BigLandScapeMode = 650;
                    photoFrameHeight_BigLandScapeMode = 455;
                    normalMode_rowGapBetweenShowIDandPhoto = 20;
                    normalMode_showPhotoY = 220;
                    normalMode_lblTipLocationHeight = 50;
                    normalMode_winnerNameYDist = -5;
                    normalMode_lotteryOpenButtonDistanceY = 30;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 45;
                    bigPortraitMode_showPhotoY = 100;
                    bigPortraitMode_lblTipLocationHeight = 30;
                    bigPortraitMode_winnerNameYDist = -5;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1160, 670);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 6;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 12;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 3;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 3;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow = 3;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame = 3;
                    bigLandScapeMode_showPhotoY = 60;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1150, 670);
                    break;
                case 600:
                    photoFrameHeight_PortraitMode = 470;
                    photoFrameHeight_BigLandScapeMode = 350;
                    normalMode_rowGapBetweenShowIDandPhoto = 20;
                    normalMode_showPhotoY = 170;
                    normalMode_lblTipLocationHeight = 55;
                    normalMode_winnerNameYDist = -25;
                    normalMode_lotteryOpenButtonDistanceY = 15;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 30;
                    bigPortraitMode_showPhotoY = 70;
                    bigPortraitMode_lblTipLocationHeight = 10;
                    bigPortraitMode_winnerNameYDist = -15;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(686, 560);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 10;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 20;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 3;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 3;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow = 3;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame = 3;
                    bigLandScapeMode_showPhotoY = 55;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(690, 560);
                    break;
                // Several values here are negative (winnerNameYDist -45 and -25, the tip-to-frame
                // gap -2), so they pull elements upward or closer instead of spacing them apart.
                case 512://轨道
                    photoFrameHeight_PortraitMode = 390;
                    photoFrameHeight_BigLandScapeMode = 310;
                    normalMode_rowGapBetweenShowIDandPhoto = 5;
                    normalMode_showPhotoY = 100;
                    normalMode_lblTipLocationHeight = 1;
                    normalMode_winnerNameYDist = -45;
                    normalMode_lotteryOpenButtonDistanceY = 15;
                    bigPortraitMode_rowGap_lotteryTypeAndFirstlineWinner = 10;
                    bigPortraitMode_showPhotoY = 60;
                    bigPortraitMode_lblTipLocationHeight = 10;
                    bigPortraitMode_winnerNameYDist = -25;
                    bigPortraitMode_lotteryOpenButtonPos = new Point(1040, 470);
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_singleRow = 10;
                    bigLandScapeMode_rowGap_winnerNameAndCurrLotteryType_singleRow = 15;
                    bigLandScapeMode_rowGap_lotteryTypeAndFrame_doubleRow = 3;
                    bigLandScapeMode_rowGap_firstLineAndCurrLotteryType_doubleRow = 3;
                    bigLandScapeMode_rowGapBetweenRows_doubleRow = 3;
                    bigLandScapeMode_rowGap_lblTipAndPhotoFrame = -2;
                    bigLandScapeMode_showPhotoY = 25;
                    bigLandScapeMode_lotteryOpenButtonPos = new Point(1040, 470);
                    break;
            }
        }
    }
}
