/*
 * Holds the state and controls of the main lottery form. The state covers the current prize tier,
 * page, round and keyboard-entry counters, timing and mode settings, the photo and participant
 * arrays, and handles for asynchronous rolling displays. The controls are the main and right-click
 * menus, labels, picture boxes and dialogs. The constructor builds the controls, then turns off
 * automatic scaling and cross-thread checks so that later code can size and update them freely. A
 * winmm PlaySound import and its flag values let the form play sound files.
 */
#region Using directives

using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Resources;
using System.Management;

using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;

#endregion

namespace Lottery
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        public Resolution _resolution = new Resolution();
        public string _connStr = "";
        private int currentLotteryType;                             //当前的抽奖类型
        private int currentPageNumber;                              //当前页号
        private int totalLotteried;                                 //总共已经抽出来的号数
        /// <summary>
        /// Starts at zero, meaning no number has been typed yet for the current draw.
        /// </summary>
        private int currentEnterNumber = 0;                         //当前键盘输入的号码
        /// <summary>
        /// Starts at zero, so no draws are pending in the current round until one is set up.
        /// </summary>
        private int currRoundLeftLottery = 0;                       //当前这一轮还有多少个抽奖
        private int currNoLotteryNum = 0;                           //希望抽取的中奖号码
        /// <summary>
        /// Stays null until assigned, so any code that reads it must be prepared for a missing
        /// list.
        /// </summary>
        public string[] noLotteryList;                              //应用于轮流抽取模式
        private int currBingle = 0;                                 //当前的等奖别
        private string currBingleID;
        private string currBingleName;
        /// <summary>
        /// Null until assigned; indexing it before then throws a NullReferenceException.
        /// </summary>
        public int[] lotteryTimes;                                  //每个奖别的抽取次数
        public FormTypeSel FormTypeSel;                             //奖别设置窗口
        /// <summary>
        /// False at start; it stays false until the form flags that a draw is awaited.
        /// </summary>
        private bool waitingForLottery;                             //用激活窗口事件来判断启动了抽奖窗口(FormMain)
        private int oneHitLeftLottery;                              //显示多号码抽奖中的剩余抽奖数量

        /// <summary>
        /// A smaller value gives faster motion. For example, 80 ms per step gives about 12.5 steps
        /// per second.
        /// </summary>
        public int _openingEffectSpeed = 80;                        //开启特效的转动速度
        public int _rollingImgSpeed = 80;                           //转动图片效果时间间隔(ms)
        /// <summary>
        /// Kept separate from the photo interval, so number-only mode can roll at its own pace.
        /// </summary>
        public int _pureModeRollingNumSpeed = 80;                   //纯数字模式下的滚动数字时间间隔(ms)
        /// <summary>
        /// Defaults to one photo as the minimum.
        /// </summary>
        public int _openingLeastPhoto = 1;                          //开启特效的最少照片数
        /// <summary>
        /// Stored as a plain string, not an enum, so nothing at compile time limits it to known
        /// mode names; it defaults to the literal "auto".
        /// </summary>
        public string _stopLotteryMode = "auto";                    //暂停方式
        /// <summary>
        /// Defaults to "autoDesc"; as with the stop mode, any string compiles here.
        /// </summary>
        public string _spanLotteryMode = "autoDesc";                //展示与切换方式是手动(manual)模式还是自动(auto)

        /// <summary>
        /// Static, so the value is shared by every FormMain instance and is reachable from other
        /// classes without a form reference.
        /// </summary>
        public static string resStr;                                //资源文件定义常量
        /// <summary>
        /// Static like resStr, so a value set from one form is seen by all of them.
        /// </summary>
        public static string lotteryTypeChoosed;                    //用已经取出来的页号,在资源文件里查找需啊进行什么类型的抽奖
        private int _currDisplayNo;
        /// <summary>
        /// Static, so one cover form is shared across all FormMain instances rather than owned by
        /// each one.
        /// </summary>
        public static FormCover _formCover;
        /// <summary>
        /// False at start; it marks whether a photo-reveal effect is running.
        /// </summary>
        private bool _displayingLotteryEffect = false;              //正在显示出现图片效果
        public OpenPhotoEffect _openingEffectMode = OpenPhotoEffect.PhotoSwitch;
        public Image _backGroundFrameImg;                           //保存背景图片框架，整个抽奖模块的背景.即除去人名的东
        public int _totalNeedLotteryNum;                            //该类型产生的抽奖号码总数
        public string _layoutMode;
        public int _mainMenuHeight = 0;


        /// <summary>
        /// Filled separately from _photoesID; nothing here ties the two together.
        /// </summary>
        public DynImgArray _photoesImgArray;                        //照片随机队列
        public string[] _photoesID;                                 //referrenceNo(不再是photoes了，这个是参加抽奖的人员信息名称

        /// <summary>
        /// Stored apart from the arrays, so nothing in this declaration keeps it equal to their
        /// lengths.
        /// </summary>
        public int _photoesImgNum;                                  //照片总数
        /// <summary>
        /// Created once when the type initializes and shared by every FormMain. If the named family
        /// is not installed, GDI+ substitutes a default family instead of failing.
        /// </summary>
        public static Font _fontLblID = new Font("微软雅黑", 23.0f, FontStyle.Bold);         //显示ID的字体
        /// <summary>
        /// Seventy-point bold, about three times the ID font's 23 points, so winners' names stand
        /// out over IDs.
        /// </summary>
        public static Font _fontLblBin = new Font("微软雅黑", 70.0f, FontStyle.Bold);        //显示中发者姓名的字体

        public DynImgArray _rollingImgArray;                        //滚动显示的图片容器
        /// <summary>
        /// Keeping the handle lets code poll IsCompleted or pass it to EndInvoke on the matching
        /// delegate once the rolling work ends.
        /// </summary>
        private IAsyncResult _rollingPhotoesAsync;                  //异步调用工具
        private IAsyncResult _rollingImgAsync;                      //异动调用工具
        private IAsyncResult _rollingIDsAsync;                      //参与抽奖的人员的标志（如姓名或身份证号）

        /// <summary>
        /// Delegate instances whose asynchronous calls can be tracked through the IAsyncResult
        /// fields above.
        /// </summary>
        private DeleDisplayPhotoes _rollingPhotoesCaller;           //用于显示已经抽取的图片
        private DeleDisplayImgs _rollingImgsCaller;                 //连续滚动照片时的委托类型
        private DeleDisplayIDs _rollingIDsCaller;

        private int _threadID;

        private System.Windows.Forms.Label lblPartyName_line1;
          private System.Windows.Forms.Label lblPartyName_line2;
        private System.Windows.Forms.ToolStripMenuItem menuItem_winnerAbscent;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_winnerAbsent;
        private System.Windows.Forms.ToolStripMenuItem menuItem_reDrawCurrWinner;
        private System.Windows.Forms.ToolStripMenuItem menuItem_withDrawCurrentWinner;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_reDrawCurrentWinner;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_withDrawCurrentWinner;
        private myButtons btnControlLottery;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SetPhotoes;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_SetPhotoes;
        private System.Windows.Forms.ToolStripMenuItem menuItem_PhotoSnap;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_photoSnap;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SetLotteryMode;
        private System.Windows.Forms.ToolStripMenuItem menuItem_LotMode_Photo;
        private System.Windows.Forms.ToolStripMenuItem menuItem_LotMode_PickNum;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_SetLotteryMode;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_PickPhotoMode;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_PickNumMode;
        private System.Windows.Forms.ToolStripMenuItem menuItem_rec_BidAssist;
        private System.Windows.Forms.ToolStripMenuItem menuItem_rec_TableArranger;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_rec_BidAssist;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_rec_TableArranger;
        private string _firstWinnerAfterStartLottery_ManualMode = string.Empty;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Files;
        private System.Windows.Forms.ToolStripMenuItem menuItem_BackgroundMusic;
        private System.Windows.Forms.ToolStripMenuItem menuItem_StartLottery;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ViewLotteryResult;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ClearLotteryResult;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Quit;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Configuration;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SetLotteryType;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SetParticipators;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SetRedList;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Options;
        private System.Windows.Forms.ToolStripMenuItem menuItem_RestoreDefaultSettings;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ImportAndExport;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Import;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Export;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Algorithms;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SimpleRandom;
        private System.Windows.Forms.ToolStripMenuItem menuItem_TimerRandom;
        private System.Windows.Forms.ToolStripMenuItem menuItem_JusticeShow;
        private System.Windows.Forms.ToolStripMenuItem menuItem_CompareAlgorithms;
        private System.Windows.Forms.ToolStripMenuItem menuItem_TestAlgorithms;
        private System.Windows.Forms.ToolStripMenuItem menuItem_RegisterAndBuy;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Register;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Helps;
        private System.Windows.Forms.ToolStripMenuItem menuItem_HowToRegister;
        private System.Windows.Forms.ToolStripMenuItem menuItem_OnlineUpgrade;
        private System.Windows.Forms.ToolStripMenuItem menuItem_HelpAssistant;
        private System.Windows.Forms.ToolStripMenuItem menuItem_HelpManual;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Userguide;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Recommendation;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Rec_Coaditor;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Rec_SpeechTimer;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Rec_ImageComposer;
        private System.Windows.Forms.ToolStripMenuItem menuItem_About;
        private System.Windows.Forms.ToolStripMenuItem menuItem_VisitWebSite;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_StartLottery;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_ViewWinnerList;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_ClearLottery;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Quit;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Config;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_SetLotteryType;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_setLotteryPeople;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_setRedList;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Option;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_RestoreSetting;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_ImportExport;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_DisplayMusic;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_ImportLotteryPeople;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_ExportLotteryResult;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_LotteryAlgo;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_SimpRandom;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_TimerRandom;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Equity;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_CompareAlgorithms;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_TestAlgorithms;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_RegisterAndBuy;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Gerg;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_HowToBuy;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_OnlineUpgrade;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Helps;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_HelpAssistant;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_HelpManual;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Recommendations;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Rec_Coaditor;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Rec_SpeechTimer;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_Rec_ImageComposer;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_About;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_VisitWebsite;
        private System.Windows.Forms.ToolStripMenuItem rightMenu_DisplayMenu;
        private System.Windows.Forms.Label lblID;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread, unlike work begun
        /// asynchronously through the delegates above.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Defaults to photo mode; both the main menu and the right-click menu have items for photo
        /// and number-picking modes.
        /// </summary>
        public LotteryMode _lotMode = LotteryMode.Photo;
        private int _withDrawnTimes;

        private System.Windows.Forms.PictureBox picBoxPhotoFront;
        private System.Windows.Forms.PictureBox picBoxPhotoBack;

        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblCurrLottery;
        private System.Windows.Forms.Label lblBin1;
        private System.Windows.Forms.Label lblBin2;
        private System.Windows.Forms.Label lblBin3;
        private System.Windows.Forms.Label lblBin4;
        private System.Windows.Forms.Label lblBin5;
        private System.Windows.Forms.Label lblBin6;
        private System.Windows.Forms.Label lblBin7;
        private System.Windows.Forms.Label lblBin8;
        private System.Windows.Forms.Label lblBin9;
        private System.Windows.Forms.Label lblBin10;

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates every control field. AutoScaleMode
        /// is set to None afterwards so it overrides whatever the designer set, and the form then
        /// does not rescale for system font or DPI. Clearing CheckForIllegalCrossThreadCalls is a
        /// static, process-wide setting: it silences the cross-thread exception for every control
        /// in the application, not just this form.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose. On the finalizer path
        /// (disposing false) managed objects are left alone, and the base class is always called
        /// last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自定义函数区域
        /// <summary>
        /// Plays a WAV file via winmm and returns false if it cannot. Flags are OR-ed together:
        /// SND_FILENAME | SND_ASYNC | SND_LOOP gives 0x00020000 + 0x1 + 0x8 = 0x00020009, which
        /// plays the named file in a loop without blocking the caller.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string file, string module, int flags);
        /// <summary>
        /// Instance fields rather than constants, so each form holds its own copy; their values
        /// must stay equal to the Windows sound flags that PlaySound expects.
        /// </summary>
        private int SND_ASYNC = 0x0001;
        /// <summary>
        /// With this flag, no default system sound plays when the file cannot be found.
        /// </summary>
        private int SND_NODEFAULT = 0x0002;
        private int SND_LOOP = 0x0008;
        /// <summary>
        /// With this flag, PlaySound does not interrupt a sound already playing; it returns false
        /// instead.
        /// </summary>
        private int SND_NOSTOP = 0x0010;
        private int SND_FILENAME = 0x00020000;
        #endregion
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveDl;



    }
}
