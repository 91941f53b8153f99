/*
 * Settings dialog for the lottery main window. The constructor fills six tabs from the first row
 * of ../../Settings.xml, from FormMain's public fields and from the lotteryType database table.
 * The font and image pickers also push each choice into FormMain at once, so its effect shows
 * while the dialog is still open. Nothing reaches the file until the OK link:
 * linkLblOk_LinkClicked validates the grid and the photo-count box, then runs the save methods one
 * after another, each loading, editing and saving Settings.xml on its own, and finally updates the
 * lotteryType rows. The Cancel link instead asks FormMain to undo the live font, background and
 * music changes and restores its lottery mode from the file. The two animated opening-effect
 * previews run on pool threads and use _previewingOpeningEffect and _previewRun as shared stop
 * signals.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace Lottery
{
	/// <summary>
	/// Keeps the FormMain passed in for its whole life and writes that form's public fields
	/// directly (_lotMode, speeds, modes, layout). Those fields therefore change as soon as a radio
	/// handler or a save method runs, not only when the dialog closes.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panHead;
        private System.Windows.Forms.LinkLabel linkLblCancel;
        private System.Windows.Forms.LinkLabel linkLblOk;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox txtMusicBingle;
        private System.Windows.Forms.TextBox txtMusicBack;
        private System.Windows.Forms.TextBox txtMusicRound;
        private System.Windows.Forms.Button btnMusicRound;
        private System.Windows.Forms.Button btnMusicBack;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMusicBingle;
        private System.Windows.Forms.Label lblSet1;
        private System.Windows.Forms.Label lblSet5;
        private System.Windows.Forms.Button btnSet8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSetShow;
        private System.Windows.Forms.Button btnSet1;
        private System.Windows.Forms.Button btnSet4;
        private System.Windows.Forms.Button btnSet9;
        private System.Windows.Forms.TextBox txtSet5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSet2;
        private System.Windows.Forms.Label lblSet4;
        private System.Windows.Forms.Button btnSet6;
        private System.Windows.Forms.Label lblSet6;
        private System.Windows.Forms.TextBox txtSet3;
        private System.Windows.Forms.Button btnSet2;
        private System.Windows.Forms.TextBox txtSet1;
        private System.Windows.Forms.TextBox txtSet2;
        private System.Windows.Forms.Button btnSet3;
        private System.Windows.Forms.Button btnSet7;
        private System.Windows.Forms.Label lblSet3;
        private System.Windows.Forms.TextBox txtSet4;
        private System.Windows.Forms.Button btnImgPreview;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private TextBox txtSwitchLeastPhoto;
        private Label label8;
        private ComboBox cbxOpeningEffectSpeed;
        private Label label7;
        private RadioButton radBtnOpeningEffect_PhotoSwitch;
        private RadioButton radBtnOpeningEffect_GIF;
        private GroupBox groupBox3;
        private PictureBox picBoxPreviewOpeningEffect;
        private GroupBox gbxPhotoEffect;
        private GroupBox gbxGIF;
        private PictureBox pictureBox1;
        private TabPage tabPage5;
        private GroupBox groupBox4;
        private RadioButton radBtnSpanLotteryManually;
        private RadioButton radBtnSpanLotteryAuto;
        private GroupBox groupBox5;
        private RadioButton radBtnHitOpen;
        private RadioButton radBtnTimeOpen;
        private Button btnPreview;
        private GroupBox gbxFixedOpeningMode;
        private DataGridView dGridType;
        private DataGridViewTextBoxColumn typeName;
        private DataGridViewTextBoxColumn shotNum;
        private DataGridViewTextBoxColumn timeInterval;
        private Panel panel1;
        private RadioButton radAutoOpenDesc;
        private RadioButton radAutoOpenInsc;
        /// <summary>
        /// Checked per grid row in linkLblOk_LinkClicked against the timeInterval column, in the
        /// same unit as that column. A value of 180000 passes and 180001 is refused.
        /// </summary>
        private int MAXTIMEINTERVAL = 180000;  //自动开奖时间间隔设置的最大值：3分钟
        private TabPage tabPage6;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private RadioButton radBtnBigPortrait;
        private RadioButton radBtnNormal;
        private Label label10;
        private TextBox txtTipContent;
        private RadioButton radBtnBigLandscape;
        private PictureBox pictureBox4;
        private Label label9;

        /// <summary>
        /// The window being configured. It is set once in the constructor and used by nearly every
        /// handler to apply, save or undo a setting.
        /// </summary>
        private FormMain _mainForm;
        private GroupBox gbxImageEffect;
        private TextBox txtRollingImgFolder;
        private Label label11;
        private Button btnBrowseFolder;
        private RadioButton radBtnOpeningEffect_ImageSwitch;
        private ComboBox cbxRollingImg;
        private Label label12;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// True while a photo-switch or image-switch preview loop should keep running.
        /// btnPreview_Click sets it on the UI thread, the loop reads it on a pool thread, and the
        /// loop's final UI callback clears it.
        /// </summary>
        private bool _previewingOpeningEffect;
        /// <summary>
        /// Counts the preview starts; each loop gets its number and ends once a newer one starts.
        /// </summary>
        private int _previewRun;
        /// <summary>
        /// Fonts picked in the font dialogs during this session. Each stays null until its picker
        /// returns something other than Cancel, and linkLblOk_LinkClicked hands all of them to
        /// FormMain.saveConfigFonts.
        /// </summary>
        private Font _fontLblBin;
        private Font _fontLblTip;
        private Font _fontNumberBar;
        private Font _fontCurrLotteryType;
        private Button btnSetFont_CurrLotteryType;
        private Label label13;
        /// <summary>
        /// Color.Transparent marks a colour that was not picked in this session. It pairs with the
        /// font field of the same label above.
        /// </summary>
        private Color _fontColorLblBin = Color.Transparent;
        private Color _fontColor_LblTip = Color.Transparent;
        private Color _fontColor_NumberBar = Color.Transparent;
        private Color _fontColor_CurrLotteryType = Color.Transparent;
        private Label lblTipContentLine2;
        private TextBox txtTipContentLine2;
        private CheckBox cbxDisplayInTwoLine;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button btnSetFont_LblTipsLine2;
        private Button btnSetFont_LblTipsLine1;
        private Label label14;
        /// <summary>
        /// Title line fonts and colours, filled only by the two title font buttons. They follow the
        /// same null and Transparent convention as the other picked fonts.
        /// </summary>
        private Font _fontLotteryTitle_L1;
        private Color _fontColor_LotteryTitle_L1=Color.Transparent;
        private Font _fontLotteryTitle_L2;
        private Color _fontColor_LotteryTitle_L2=Color.Transparent;
        private RadioButton radBtnWideMode;
        private RadioButton radBtnStandardMode;
        private GroupBox groupBox6;
        private Label label15;
        private Label label1;
        private RadioButton radBtnPureNumMode;
        private PictureBox pictureBox5;
        private Panel panLotteryEffect_PhotoMode;
        private Panel panLotteryEffect_PureNumMode;
        private ComboBox cbxPureNumRollingSpeed;
        private Label label16;
        private Button button1;
        private TextBox txtRollingBackPureNumMode;
        private Label label17;
        private RadioButton radBtnPureNumMode_LargeAndWideSize;
        private RadioButton radBtnPureNumMode_LargeSize;
        private RadioButton radBtnPureNumMode_WideSize;
        private RadioButton radBtnPureNumMode_StandardSize;
        private Label label18;
        private Button btnSetPureModeRollingFont;
        private Label lblLotteryingEffectFont;
        private PictureBox pictureBox10;
        private PictureBox pictureBox9;
        private PictureBox picture8;
        private PictureBox pictureBox7;
        private GroupBox groupBox7;

		/// <summary>
		/// Builds the controls, then fills them from Settings.xml, FormMain's fields and the
		/// lotteryType table. A missing settings file, a missing column or a number that will not
		/// parse throws here, before the dialog is shown.
		/// </summary>
		public FormOptions(FormMain mainForm)
		{
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            _mainForm = mainForm;
            // Number mode shows the pure-number effect panel and hides the five number-bar
            // background and font controls; photo mode does the reverse. radBtnPhotoMode_Checked
            // and radBtnPureNumMode_Checked repeat the same toggling when the user switches mode
            // inside the dialog.
            if (mainForm._lotMode == FormMain.LotteryMode.Number)
            {
                panLotteryEffect_PureNumMode.Visible = true;
                panLotteryEffect_PhotoMode.Visible = false;
                
                label6.Visible = false;
                txtSet5.Visible = false;
                btnSet9.Visible = false;
                label5.Visible = false;
                btnSet8.Visible = false;
                
            }
            else
            {
                panLotteryEffect_PhotoMode.Visible = true;
                panLotteryEffect_PureNumMode.Visible = false;

                label6.Visible = true;
                txtSet5.Visible = true;
                btnSet9.Visible = true;
                label5.Visible = true;
                btnSet8.Visible = true;
            }

            DataSet ds = new DataSet();
            // Every read below takes Tables[0].Rows[0] of this DataSet. The path is relative to
            // the process working directory, two folders above it, which is why the file dialogs
            // restore that directory. Path.GetFullPath makes the stored paths absolute for
            // display, and the save methods write back whatever the boxes hold.
            ds.ReadXml("../../Settings.xml");
            
			//初始化滚动音乐路径
            txtMusicRound.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["musicRound"].ToString());

            //初始化抽奖背景音乐路径
            txtMusicBack.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["musicBack"].ToString());

            //初始化中奖提示声音路径
            txtMusicBingle.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["musicBingle"].ToString());

            //初始化窗体背景图路径
            txtSet1.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["formBack"].ToString());

            //初始化奖号框背景图路径
            txtSet2.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["binBack"].ToString());

            //初始化图片框背景图
            txtSet3.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["frameBack"].ToString());

            //初始化滚动GIF 图路径
            txtSet4.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["lottery"].ToString());

            //初始化抽奖号背景图
            txtSet5.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["idBack"].ToString());

            //游戏标题显示内容设置
            txtTipContent.Text = ds.Tables[0].Rows[0]["gameTitleContent"].ToString();
            // The literal text "null" marks a one-line title; saveConfigBackImg writes the same
            // marker when two-line mode is off or the second box is blank. Any other text turns
            // two-line mode on and fills the second box.
            string gameTitleLine2=ds.Tables[0].Rows[0]["gameTitleContentLine2"].ToString().Trim();
            if (gameTitleLine2 == "null")
            {
                // The check box starts unchecked, so setting it to false raises no CheckedChanged
                // event. The second-line font button is therefore hidden here directly. Setting it
                // to true below does fire cbxDisplayInTwoLine_CheckedChanged, which shows the
                // second-line controls.
                cbxDisplayInTwoLine.Checked = false;
                btnSetFont_LblTipsLine2.Visible = false;
                btnSetFont_LblTipsLine1.Text = Properties.Resources.tipSetLotteryTitle_OneLineMode;
             }
            else
            {
                cbxDisplayInTwoLine.Checked = true;
                txtTipContentLine2.Text = gameTitleLine2;
                btnSetFont_LblTipsLine1.Text = Properties.Resources.tipSetLotteryTitle_TwoLineMode;
            }




            //根据上次配置的字体等参数初始化labl控件
            _mainForm.clearLotteryTitle();
            // The saved title fonts are reapplied to FormMain on every open, after
            // clearLotteryTitle. The style column holds FontStyle flags as an integer, so for
            // example 3 means Bold | Italic, and the colour goes through FormMain.getColorByName.
            float fontSize;
            string fontName;
            FontStyle fontStyle;
            fontSize = (float)Convert.ToDouble(ds.Tables[0].Rows[0]["titleLine1FontSize"].ToString());
            fontName = ds.Tables[0].Rows[0]["titleLine1Font"].ToString();
            fontStyle = (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["titleLine1FontStyle"].ToString());
            _mainForm.setLotteryTitle_L1(new Font(fontName, fontSize, fontStyle), FormMain.getColorByName(ds.Tables[0].Rows[0]["titleLine1FontColor"].ToString()));

            fontSize = (float)Convert.ToDouble(ds.Tables[0].Rows[0]["titleLine2FontSize"].ToString());
            fontName = ds.Tables[0].Rows[0]["titleLine2Font"].ToString();
            fontStyle = (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["titleLine2FontStyle"].ToString());
            _mainForm.setLotteryTitle_L2(new Font(fontName, fontSize, fontStyle), FormMain.getColorByName(ds.Tables[0].Rows[0]["titleLine2FontColor"].ToString()));


            //根据上次配置的纯数字滚动速度初始化抽奖界面
            if (_mainForm._pureModeRollingNumSpeed >= 200)
            {
                // The stored interval is mapped back to one of five entries by the lower bounds
                // 50, 80, 130 and 200. The save methods write exactly 30, 50, 80, 130 or 200 for
                // indexes 0 to 4, so a saved value round-trips. A hand-edited 100 lands on index 2
                // and 20 on index 0.
                cbxPureNumRollingSpeed.SelectedIndex = 4;
            }
            else if (_mainForm._pureModeRollingNumSpeed >= 130)
            {
                cbxPureNumRollingSpeed.SelectedIndex = 3;
            }
            else if (_mainForm._pureModeRollingNumSpeed >= 80)
            {
                cbxPureNumRollingSpeed.SelectedIndex = 2;
            }
            else if (_mainForm._pureModeRollingNumSpeed >= 50)
            {
                cbxPureNumRollingSpeed.SelectedIndex = 1;
            }
            else
            {
                cbxPureNumRollingSpeed.SelectedIndex = 0;
            }


            //根据上次配置的纯数字界面下抽奖号控件的字符等参数初始化label控件
            fontSize = (float)Convert.ToDouble(ds.Tables[0].Rows[0]["pureNumLotteryFontSize"].ToString());
            fontName = ds.Tables[0].Rows[0]["pureNumLotteryFontName"].ToString();
            fontStyle = (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["pureNumLotteryFontStyle"].ToString());
            // Shows the saved pure-number font as name, size, style and colour joined by commas.
            // btnSetPureModeRollingFont_Click rewrites this label in the same order after a pick.
            // fontName, fontSize and fontStyle keep these values for the number-mode branch
            // further down.
            lblLotteryingEffectFont.Text = fontName + "," + fontSize.ToString() + "," + fontStyle.ToString() + "," + ds.Tables[0].Rows[0]["pureNumLotteryFontColor"].ToString();

            //指定纯数字界面下滚动抽奖号的背景
            txtRollingBackPureNumMode.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["pureNumLotteryBackImg"].ToString());

            // Stored codes 0 to 3 select standard, large, wide and large-and-wide, the same codes
            // saveOpeningEffect writes. Any other value checks none of the four and leaves the
            // designer state.
            int pureModeLotteryBackImgStyle = Convert.ToInt32(ds.Tables[0].Rows[0]["pureNumLotteryBackSizeStyle"].ToString());
            if (pureModeLotteryBackImgStyle == 0)
            {
                radBtnPureNumMode_StandardSize.Checked = true;
            }
            else if (pureModeLotteryBackImgStyle == 1)
            {
                radBtnPureNumMode_LargeSize.Checked = true;
            }
            else if (pureModeLotteryBackImgStyle == 2)
            {
                radBtnPureNumMode_WideSize.Checked = true;
            }
            else if (pureModeLotteryBackImgStyle == 3)
            {
                radBtnPureNumMode_LargeAndWideSize.Checked = true;
            }

            //获取上次的照片抽奖界面布局模式和相关信息，根据获取的信息初始化界面
            if (mainForm._lotMode == FormMain.LotteryMode.Photo)
            {
                // A stored "normal" or "bigLandscape" picks its button, and any other value falls
                // to big portrait. Checking a layout button fires radBtnPhotoMode_Checked, which
                // keeps _lotMode at Photo and shows the photo-only controls.
                if (ds.Tables[0].Rows[0]["layoutMode"].ToString() == "normal")
                {
                    radBtnNormal.Checked = true;
                }
                else if (ds.Tables[0].Rows[0]["layoutMode"].ToString() == "bigLandscape")
                {
                    radBtnBigLandscape.Checked = true;
                }
                else
                {
                    radBtnBigPortrait.Checked = true;
                }

                // Enables only the group that matches FormMain's current opening effect, the same
                // state the three effect handlers produce. If _openingEffectMode matches none of
                // the three, the designer state is kept.
                if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.PhotoSwitch)
                {
                    radBtnOpeningEffect_PhotoSwitch.Checked = true;
                    gbxGIF.Enabled = false;
                    gbxImageEffect.Enabled = false;
                }
                else if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.GIF)
                {
                    radBtnOpeningEffect_GIF.Checked = true;
                    gbxPhotoEffect.Enabled = false;
                    gbxImageEffect.Enabled = false;
                }
                else if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.ImageSwitch)
                {
                    radBtnOpeningEffect_ImageSwitch.Checked = true;
                    gbxGIF.Enabled = false;
                    gbxPhotoEffect.Enabled = false;
                }
            }
            else
            {
                // Checking this fires radBtnPureNumMode_Checked, which leaves _lotMode at Number
                // and hides the photo-only controls.
                radBtnPureNumMode.Checked = true;

                // fontName, fontSize and fontStyle still hold the pure-number font read above.
                // That font is pushed to FormMain's number label when the dialog opens in number
                // mode.
                _mainForm.setFont_LblID(new Font(fontName, fontSize, fontStyle), FormMain.getColorByName(ds.Tables[0].Rows[0]["pureNumLotteryFontColor"].ToString()));

                // The opening-effect controls are set the same way in both modes, although their
                // panel is hidden in number mode. Switching to photo mode inside the dialog then
                // shows the saved effect.
                if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.PhotoSwitch)
                {
                    radBtnOpeningEffect_PhotoSwitch.Checked = true;
                    gbxGIF.Enabled = false;
                    gbxImageEffect.Enabled = false;
                }
                else if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.GIF)
                {
                    radBtnOpeningEffect_GIF.Checked = true;
                    gbxPhotoEffect.Enabled = false;
                    gbxImageEffect.Enabled = false;
                }
                else if (_mainForm._openingEffectMode == FormMain.OpenPhotoEffect.ImageSwitch)
                {
                    radBtnOpeningEffect_ImageSwitch.Checked = true;
                    gbxGIF.Enabled = false;
                    gbxPhotoEffect.Enabled = false;
                }
            }

            //初始化滚动的小图片路径
            txtRollingImgFolder.Text = Path.GetFullPath(ds.Tables[0].Rows[0]["rollImg"].ToString());

            //初始化开奖栏滚动幅度
            if (_mainForm._openingEffectSpeed >= 200)
            {
                // Same five-step mapping as the pure-number speed, here for
                // FormMain._openingEffectSpeed.
                cbxOpeningEffectSpeed.SelectedIndex = 4;
            }
            else if (_mainForm._openingEffectSpeed >= 130)
            {
                cbxOpeningEffectSpeed.SelectedIndex = 3;
            }
            else if (_mainForm._openingEffectSpeed >= 80)
            {
                cbxOpeningEffectSpeed.SelectedIndex = 2;
            }
            else if (_mainForm._openingEffectSpeed >= 50)
            {
                cbxOpeningEffectSpeed.SelectedIndex = 1;
            }
            else
            {
                cbxOpeningEffectSpeed.SelectedIndex = 0;
            }



            //初始化滚动小图片的滚动速度
            if (_mainForm._rollingImgSpeed >= 200)
            {
                // Same mapping again for the rolling small-image interval in
                // FormMain._rollingImgSpeed.
                cbxRollingImg.SelectedIndex = 4;
            }
            else if (_mainForm._rollingImgSpeed >= 130)
            {
                cbxRollingImg.SelectedIndex = 3;
            }
            else if (_mainForm._rollingImgSpeed >= 80)
            {
                cbxRollingImg.SelectedIndex = 2;
            }
            else if (_mainForm._rollingImgSpeed >= 50)
            {
                cbxRollingImg.SelectedIndex = 1;
            }
            else
            {
                cbxRollingImg.SelectedIndex = 0;
            }


            //根据上次配置的参数初始化开奖模式配置界面
            //指定人员个数涮新率设置
            txtSwitchLeastPhoto.Text = Convert.ToString(_mainForm._openingLeastPhoto);

            //开奖栏数字滚动方式
            if (_mainForm._stopLotteryMode == "auto")
            {
                // Any stop mode other than "auto" is shown as hit (manual) stop. saveOpeningMode
                // writes back only "manual" or "auto".
                radBtnHitOpen.Checked = false;
                radBtnTimeOpen.Checked = true;
            }
            else
            {
                radBtnTimeOpen.Checked = false;
                radBtnHitOpen.Checked = true;
            }

            //连续开奖方式
            if (_mainForm._spanLotteryMode == "autoInsc")
            {
                // Only "autoInsc" and "autoDesc" enable the ascending and descending pair. Any
                // other stored value is shown as manual, with both order buttons disabled and
                // their checked state left as designed.
                radBtnSpanLotteryAuto.Checked = true;
                radBtnSpanLotteryManually.Checked = false;
                radAutoOpenInsc.Checked = true;
                radAutoOpenDesc.Checked = false;
                radAutoOpenDesc.Enabled = true;
                radAutoOpenInsc.Enabled = true;
            }
            else if (_mainForm._spanLotteryMode == "autoDesc")
            {
                radBtnSpanLotteryAuto.Checked = true;
                radBtnSpanLotteryManually.Checked = false;
                radAutoOpenInsc.Checked = false;
                radAutoOpenDesc.Checked = true;
                radAutoOpenDesc.Enabled = true;
                radAutoOpenInsc.Enabled = true;
            }
            else
            {
                radBtnSpanLotteryManually.Checked = true;
                radBtnSpanLotteryAuto.Checked = false;
                radAutoOpenDesc.Enabled = false;
                radAutoOpenInsc.Enabled = false;
            }


            ds.Dispose();

            // lotteryAccess names the connection entry that Enterprise Library's DatabaseFactory
            // resolves. The three columns are selected in the order name, enterNumber,
            // timeInterval, and the grid reads and saves them by that position.
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");

            string sql = "Select [name],[enterNumber],[timeInterval] from [lotteryType]";

            DataSet dsNew = db.ExecuteDataSet(CommandType.Text, sql);

            //通过资源文件初始化表头
            dGridType.Columns[0].HeaderText = Properties.Resources.dGridSetLotteryTypeCol1;
            dGridType.Columns[1].HeaderText = Properties.Resources.dGridSetLotteryTypeCol3;
            dGridType.Columns[2].HeaderText = Properties.Resources.dGridSetLotteryTypeCol5;

            // Binding the DataTable sends grid edits straight into dsNew.Tables[0].
            // saveOpeningMode and linkLblOk_LinkClicked read them back by casting DataSource to
            // DataTable.
            dGridType.DataSource = dsNew.Tables[0];

            //根据配置文件初始化版面显示方式
            if (ds.Tables[0].Rows[0]["lblBinMode"].ToString() == "0")
            {
                // Reads the same settings row as above. lblBinMode "0" checks standard mode and
                // any other value wide. saveConfigBackImg writes "0" or "1" and compares it with
                // the stored value to decide whether FormMain must reload.
                radBtnStandardMode.Checked = true;
            }
            else
            {
                radBtnWideMode.Checked = true;
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose call, not on the
			// finalizer path where disposing is false.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.radBtnPureNumMode = new System.Windows.Forms.RadioButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.radBtnBigLandscape = new System.Windows.Forms.RadioButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.radBtnBigPortrait = new System.Windows.Forms.RadioButton();
            this.radBtnNormal = new System.Windows.Forms.RadioButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panLotteryEffect_PureNumMode = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.picture8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.radBtnPureNumMode_LargeAndWideSize = new System.Windows.Forms.RadioButton();
            this.radBtnPureNumMode_LargeSize = new System.Windows.Forms.RadioButton();
            this.radBtnPureNumMode_WideSize = new System.Windows.Forms.RadioButton();
            this.radBtnPureNumMode_StandardSize = new System.Windows.Forms.RadioButton();
            this.lblLotteryingEffectFont = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSetPureModeRollingFont = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtRollingBackPureNumMode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxPureNumRollingSpeed = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panLotteryEffect_PhotoMode = new System.Windows.Forms.Panel();
            this.radBtnOpeningEffect_ImageSwitch = new System.Windows.Forms.RadioButton();
            this.gbxImageEffect = new System.Windows.Forms.GroupBox();
            this.cbxRollingImg = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRollingImgFolder = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.radBtnOpeningEffect_PhotoSwitch = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.picBoxPreviewOpeningEffect = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbxPhotoEffect = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSwitchLeastPhoto = new System.Windows.Forms.TextBox();
            this.cbxOpeningEffectSpeed = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.radBtnOpeningEffect_GIF = new System.Windows.Forms.RadioButton();
            this.gbxGIF = new System.Windows.Forms.GroupBox();
            this.txtSet4 = new System.Windows.Forms.TextBox();
            this.lblSet3 = new System.Windows.Forms.Label();
            this.btnSet7 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.gbxFixedOpeningMode = new System.Windows.Forms.GroupBox();
            this.dGridType = new System.Windows.Forms.DataGridView();
            this.typeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shotNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radBtnHitOpen = new System.Windows.Forms.RadioButton();
            this.radBtnTimeOpen = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radAutoOpenDesc = new System.Windows.Forms.RadioButton();
            this.radAutoOpenInsc = new System.Windows.Forms.RadioButton();
            this.radBtnSpanLotteryAuto = new System.Windows.Forms.RadioButton();
            this.radBtnSpanLotteryManually = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtMusicBingle = new System.Windows.Forms.TextBox();
            this.txtMusicBack = new System.Windows.Forms.TextBox();
            this.txtMusicRound = new System.Windows.Forms.TextBox();
            this.btnMusicRound = new System.Windows.Forms.Button();
            this.btnMusicBack = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMusicBingle = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radBtnStandardMode = new System.Windows.Forms.RadioButton();
            this.radBtnWideMode = new System.Windows.Forms.RadioButton();
            this.btnImgPreview = new System.Windows.Forms.Button();
            this.btnSet9 = new System.Windows.Forms.Button();
            this.txtSet5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSet2 = new System.Windows.Forms.Label();
            this.lblSet4 = new System.Windows.Forms.Label();
            this.btnSet6 = new System.Windows.Forms.Button();
            this.lblSet6 = new System.Windows.Forms.Label();
            this.txtSet3 = new System.Windows.Forms.TextBox();
            this.btnSet2 = new System.Windows.Forms.Button();
            this.txtSet1 = new System.Windows.Forms.TextBox();
            this.txtSet2 = new System.Windows.Forms.TextBox();
            this.btnSet3 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTipContentLine2 = new System.Windows.Forms.Label();
            this.txtTipContentLine2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTipContent = new System.Windows.Forms.TextBox();
            this.cbxDisplayInTwoLine = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetFont_LblTipsLine2 = new System.Windows.Forms.Button();
            this.btnSetFont_LblTipsLine1 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSet1 = new System.Windows.Forms.Label();
            this.btnSet4 = new System.Windows.Forms.Button();
            this.btnSetFont_CurrLotteryType = new System.Windows.Forms.Button();
            this.btnSet1 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSetShow = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSet8 = new System.Windows.Forms.Button();
            this.lblSet5 = new System.Windows.Forms.Label();
            this.panHead = new System.Windows.Forms.Panel();
            this.linkLblCancel = new System.Windows.Forms.LinkLabel();
            this.linkLblOk = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panLotteryEffect_PureNumMode.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panLotteryEffect_PhotoMode.SuspendLayout();
            this.gbxImageEffect.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreviewOpeningEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbxPhotoEffect.SuspendLayout();
            this.gbxGIF.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.gbxFixedOpeningMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridType)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.AccessibleDescription = null;
            this.tabPage6.AccessibleName = null;
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.BackgroundImage = null;
            this.tabPage6.Controls.Add(this.radBtnPureNumMode);
            this.tabPage6.Controls.Add(this.pictureBox5);
            this.tabPage6.Controls.Add(this.radBtnBigLandscape);
            this.tabPage6.Controls.Add(this.pictureBox4);
            this.tabPage6.Controls.Add(this.radBtnBigPortrait);
            this.tabPage6.Controls.Add(this.radBtnNormal);
            this.tabPage6.Controls.Add(this.pictureBox3);
            this.tabPage6.Controls.Add(this.pictureBox2);
            this.tabPage6.Font = null;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // radBtnPureNumMode
            // 
            this.radBtnPureNumMode.AccessibleDescription = null;
            this.radBtnPureNumMode.AccessibleName = null;
            resources.ApplyResources(this.radBtnPureNumMode, "radBtnPureNumMode");
            this.radBtnPureNumMode.BackgroundImage = null;
            this.radBtnPureNumMode.Font = null;
            this.radBtnPureNumMode.Name = "radBtnPureNumMode";
            this.radBtnPureNumMode.UseVisualStyleBackColor = true;
            this.radBtnPureNumMode.CheckedChanged += new System.EventHandler(this.radBtnPureNumMode_Checked);
            // 
            // pictureBox5
            // 
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Font = null;
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // radBtnBigLandscape
            // 
            this.radBtnBigLandscape.AccessibleDescription = null;
            this.radBtnBigLandscape.AccessibleName = null;
            resources.ApplyResources(this.radBtnBigLandscape, "radBtnBigLandscape");
            this.radBtnBigLandscape.BackgroundImage = null;
            this.radBtnBigLandscape.Font = null;
            this.radBtnBigLandscape.Name = "radBtnBigLandscape";
            this.radBtnBigLandscape.UseVisualStyleBackColor = true;
            this.radBtnBigLandscape.CheckedChanged += new System.EventHandler(this.radBtnPhotoMode_Checked);
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // radBtnBigPortrait
            // 
            this.radBtnBigPortrait.AccessibleDescription = null;
            this.radBtnBigPortrait.AccessibleName = null;
            resources.ApplyResources(this.radBtnBigPortrait, "radBtnBigPortrait");
            this.radBtnBigPortrait.BackgroundImage = null;
            this.radBtnBigPortrait.Font = null;
            this.radBtnBigPortrait.Name = "radBtnBigPortrait";
            this.radBtnBigPortrait.UseVisualStyleBackColor = true;
            this.radBtnBigPortrait.CheckedChanged += new System.EventHandler(this.radBtnPhotoMode_Checked);
            // 
            // radBtnNormal
            // 
            this.radBtnNormal.AccessibleDescription = null;
            this.radBtnNormal.AccessibleName = null;
            resources.ApplyResources(this.radBtnNormal, "radBtnNormal");
            this.radBtnNormal.BackgroundImage = null;
            this.radBtnNormal.Checked = true;
            this.radBtnNormal.Font = null;
            this.radBtnNormal.Name = "radBtnNormal";
            this.radBtnNormal.TabStop = true;
            this.radBtnNormal.UseVisualStyleBackColor = true;
            this.radBtnNormal.CheckedChanged += new System.EventHandler(this.radBtnPhotoMode_Checked);
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.panLotteryEffect_PhotoMode);
            this.tabPage3.Controls.Add(this.panLotteryEffect_PureNumMode);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panLotteryEffect_PureNumMode
            // 
            this.panLotteryEffect_PureNumMode.AccessibleDescription = null;
            this.panLotteryEffect_PureNumMode.AccessibleName = null;
            resources.ApplyResources(this.panLotteryEffect_PureNumMode, "panLotteryEffect_PureNumMode");
            this.panLotteryEffect_PureNumMode.BackgroundImage = null;
            this.panLotteryEffect_PureNumMode.Controls.Add(this.groupBox7);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.lblLotteryingEffectFont);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.label18);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.btnSetPureModeRollingFont);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.button1);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.txtRollingBackPureNumMode);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.label17);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.cbxPureNumRollingSpeed);
            this.panLotteryEffect_PureNumMode.Controls.Add(this.label16);
            this.panLotteryEffect_PureNumMode.Font = null;
            this.panLotteryEffect_PureNumMode.Name = "panLotteryEffect_PureNumMode";
            // 
            // groupBox7
            // 
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.pictureBox10);
            this.groupBox7.Controls.Add(this.pictureBox9);
            this.groupBox7.Controls.Add(this.picture8);
            this.groupBox7.Controls.Add(this.pictureBox7);
            this.groupBox7.Controls.Add(this.radBtnPureNumMode_LargeAndWideSize);
            this.groupBox7.Controls.Add(this.radBtnPureNumMode_LargeSize);
            this.groupBox7.Controls.Add(this.radBtnPureNumMode_WideSize);
            this.groupBox7.Controls.Add(this.radBtnPureNumMode_StandardSize);
            this.groupBox7.Font = null;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.AccessibleDescription = null;
            this.pictureBox10.AccessibleName = null;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Font = null;
            this.pictureBox10.ImageLocation = null;
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.AccessibleDescription = null;
            this.pictureBox9.AccessibleName = null;
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Font = null;
            this.pictureBox9.ImageLocation = null;
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
            // 
            // picture8
            // 
            this.picture8.AccessibleDescription = null;
            this.picture8.AccessibleName = null;
            resources.ApplyResources(this.picture8, "picture8");
            this.picture8.Font = null;
            this.picture8.ImageLocation = null;
            this.picture8.Name = "picture8";
            this.picture8.TabStop = false;
            this.picture8.Click += new System.EventHandler(this.picture8_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.AccessibleDescription = null;
            this.pictureBox7.AccessibleName = null;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Font = null;
            this.pictureBox7.ImageLocation = null;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // radBtnPureNumMode_LargeAndWideSize
            // 
            this.radBtnPureNumMode_LargeAndWideSize.AccessibleDescription = null;
            this.radBtnPureNumMode_LargeAndWideSize.AccessibleName = null;
            resources.ApplyResources(this.radBtnPureNumMode_LargeAndWideSize, "radBtnPureNumMode_LargeAndWideSize");
            this.radBtnPureNumMode_LargeAndWideSize.BackgroundImage = null;
            this.radBtnPureNumMode_LargeAndWideSize.Font = null;
            this.radBtnPureNumMode_LargeAndWideSize.Name = "radBtnPureNumMode_LargeAndWideSize";
            this.radBtnPureNumMode_LargeAndWideSize.TabStop = true;
            this.radBtnPureNumMode_LargeAndWideSize.UseVisualStyleBackColor = true;
            // 
            // radBtnPureNumMode_LargeSize
            // 
            this.radBtnPureNumMode_LargeSize.AccessibleDescription = null;
            this.radBtnPureNumMode_LargeSize.AccessibleName = null;
            resources.ApplyResources(this.radBtnPureNumMode_LargeSize, "radBtnPureNumMode_LargeSize");
            this.radBtnPureNumMode_LargeSize.BackgroundImage = null;
            this.radBtnPureNumMode_LargeSize.Font = null;
            this.radBtnPureNumMode_LargeSize.Name = "radBtnPureNumMode_LargeSize";
            this.radBtnPureNumMode_LargeSize.TabStop = true;
            this.radBtnPureNumMode_LargeSize.UseVisualStyleBackColor = true;
            // 
            // radBtnPureNumMode_WideSize
            // 
            this.radBtnPureNumMode_WideSize.AccessibleDescription = null;
            this.radBtnPureNumMode_WideSize.AccessibleName = null;
            resources.ApplyResources(this.radBtnPureNumMode_WideSize, "radBtnPureNumMode_WideSize");
            this.radBtnPureNumMode_WideSize.BackgroundImage = null;
            this.radBtnPureNumMode_WideSize.Font = null;
            this.radBtnPureNumMode_WideSize.Name = "radBtnPureNumMode_WideSize";
            this.radBtnPureNumMode_WideSize.TabStop = true;
            this.radBtnPureNumMode_WideSize.UseVisualStyleBackColor = true;
            // 
            // radBtnPureNumMode_StandardSize
            // 
            this.radBtnPureNumMode_StandardSize.AccessibleDescription = null;
            this.radBtnPureNumMode_StandardSize.AccessibleName = null;
            resources.ApplyResources(this.radBtnPureNumMode_StandardSize, "radBtnPureNumMode_StandardSize");
            this.radBtnPureNumMode_StandardSize.BackgroundImage = null;
            this.radBtnPureNumMode_StandardSize.Font = null;
            this.radBtnPureNumMode_StandardSize.Name = "radBtnPureNumMode_StandardSize";
            this.radBtnPureNumMode_StandardSize.TabStop = true;
            this.radBtnPureNumMode_StandardSize.UseVisualStyleBackColor = true;
            // 
            // lblLotteryingEffectFont
            // 
            this.lblLotteryingEffectFont.AccessibleDescription = null;
            this.lblLotteryingEffectFont.AccessibleName = null;
            resources.ApplyResources(this.lblLotteryingEffectFont, "lblLotteryingEffectFont");
            this.lblLotteryingEffectFont.Font = null;
            this.lblLotteryingEffectFont.Name = "lblLotteryingEffectFont";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // btnSetPureModeRollingFont
            // 
            this.btnSetPureModeRollingFont.AccessibleDescription = null;
            this.btnSetPureModeRollingFont.AccessibleName = null;
            resources.ApplyResources(this.btnSetPureModeRollingFont, "btnSetPureModeRollingFont");
            this.btnSetPureModeRollingFont.BackgroundImage = null;
            this.btnSetPureModeRollingFont.Font = null;
            this.btnSetPureModeRollingFont.Name = "btnSetPureModeRollingFont";
            this.btnSetPureModeRollingFont.Click += new System.EventHandler(this.btnSetPureModeRollingFont_Click);
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtRollingBackPureNumMode
            // 
            this.txtRollingBackPureNumMode.AccessibleDescription = null;
            this.txtRollingBackPureNumMode.AccessibleName = null;
            resources.ApplyResources(this.txtRollingBackPureNumMode, "txtRollingBackPureNumMode");
            this.txtRollingBackPureNumMode.BackColor = System.Drawing.Color.White;
            this.txtRollingBackPureNumMode.BackgroundImage = null;
            this.txtRollingBackPureNumMode.Font = null;
            this.txtRollingBackPureNumMode.Name = "txtRollingBackPureNumMode";
            this.txtRollingBackPureNumMode.ReadOnly = true;
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.Name = "label17";
            // 
            // cbxPureNumRollingSpeed
            // 
            this.cbxPureNumRollingSpeed.AccessibleDescription = null;
            this.cbxPureNumRollingSpeed.AccessibleName = null;
            resources.ApplyResources(this.cbxPureNumRollingSpeed, "cbxPureNumRollingSpeed");
            this.cbxPureNumRollingSpeed.BackgroundImage = null;
            this.cbxPureNumRollingSpeed.Font = null;
            this.cbxPureNumRollingSpeed.FormattingEnabled = true;
            this.cbxPureNumRollingSpeed.Items.AddRange(new object[] {
            resources.GetString("cbxPureNumRollingSpeed.Items"),
            resources.GetString("cbxPureNumRollingSpeed.Items1"),
            resources.GetString("cbxPureNumRollingSpeed.Items2"),
            resources.GetString("cbxPureNumRollingSpeed.Items3"),
            resources.GetString("cbxPureNumRollingSpeed.Items4")});
            this.cbxPureNumRollingSpeed.Name = "cbxPureNumRollingSpeed";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // panLotteryEffect_PhotoMode
            // 
            this.panLotteryEffect_PhotoMode.AccessibleDescription = null;
            this.panLotteryEffect_PhotoMode.AccessibleName = null;
            resources.ApplyResources(this.panLotteryEffect_PhotoMode, "panLotteryEffect_PhotoMode");
            this.panLotteryEffect_PhotoMode.BackgroundImage = null;
            this.panLotteryEffect_PhotoMode.Controls.Add(this.radBtnOpeningEffect_ImageSwitch);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.gbxImageEffect);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.radBtnOpeningEffect_PhotoSwitch);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.groupBox3);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.gbxPhotoEffect);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.radBtnOpeningEffect_GIF);
            this.panLotteryEffect_PhotoMode.Controls.Add(this.gbxGIF);
            this.panLotteryEffect_PhotoMode.Font = null;
            this.panLotteryEffect_PhotoMode.Name = "panLotteryEffect_PhotoMode";
            // 
            // radBtnOpeningEffect_ImageSwitch
            // 
            this.radBtnOpeningEffect_ImageSwitch.AccessibleDescription = null;
            this.radBtnOpeningEffect_ImageSwitch.AccessibleName = null;
            resources.ApplyResources(this.radBtnOpeningEffect_ImageSwitch, "radBtnOpeningEffect_ImageSwitch");
            this.radBtnOpeningEffect_ImageSwitch.BackgroundImage = null;
            this.radBtnOpeningEffect_ImageSwitch.Checked = true;
            this.radBtnOpeningEffect_ImageSwitch.Font = null;
            this.radBtnOpeningEffect_ImageSwitch.Name = "radBtnOpeningEffect_ImageSwitch";
            this.radBtnOpeningEffect_ImageSwitch.TabStop = true;
            this.radBtnOpeningEffect_ImageSwitch.UseVisualStyleBackColor = true;
            this.radBtnOpeningEffect_ImageSwitch.CheckedChanged += new System.EventHandler(this.radBtnOpeningEffect_ImageSwitch_CheckedChanged);
            // 
            // gbxImageEffect
            // 
            this.gbxImageEffect.AccessibleDescription = null;
            this.gbxImageEffect.AccessibleName = null;
            resources.ApplyResources(this.gbxImageEffect, "gbxImageEffect");
            this.gbxImageEffect.BackgroundImage = null;
            this.gbxImageEffect.Controls.Add(this.cbxRollingImg);
            this.gbxImageEffect.Controls.Add(this.label12);
            this.gbxImageEffect.Controls.Add(this.txtRollingImgFolder);
            this.gbxImageEffect.Controls.Add(this.label11);
            this.gbxImageEffect.Controls.Add(this.btnBrowseFolder);
            this.gbxImageEffect.Font = null;
            this.gbxImageEffect.Name = "gbxImageEffect";
            this.gbxImageEffect.TabStop = false;
            // 
            // cbxRollingImg
            // 
            this.cbxRollingImg.AccessibleDescription = null;
            this.cbxRollingImg.AccessibleName = null;
            resources.ApplyResources(this.cbxRollingImg, "cbxRollingImg");
            this.cbxRollingImg.BackgroundImage = null;
            this.cbxRollingImg.Font = null;
            this.cbxRollingImg.FormattingEnabled = true;
            this.cbxRollingImg.Items.AddRange(new object[] {
            resources.GetString("cbxRollingImg.Items"),
            resources.GetString("cbxRollingImg.Items1"),
            resources.GetString("cbxRollingImg.Items2"),
            resources.GetString("cbxRollingImg.Items3"),
            resources.GetString("cbxRollingImg.Items4")});
            this.cbxRollingImg.Name = "cbxRollingImg";
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // txtRollingImgFolder
            // 
            this.txtRollingImgFolder.AccessibleDescription = null;
            this.txtRollingImgFolder.AccessibleName = null;
            resources.ApplyResources(this.txtRollingImgFolder, "txtRollingImgFolder");
            this.txtRollingImgFolder.BackColor = System.Drawing.Color.White;
            this.txtRollingImgFolder.BackgroundImage = null;
            this.txtRollingImgFolder.Font = null;
            this.txtRollingImgFolder.Name = "txtRollingImgFolder";
            this.txtRollingImgFolder.ReadOnly = true;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.AccessibleDescription = null;
            this.btnBrowseFolder.AccessibleName = null;
            resources.ApplyResources(this.btnBrowseFolder, "btnBrowseFolder");
            this.btnBrowseFolder.BackgroundImage = null;
            this.btnBrowseFolder.Font = null;
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // radBtnOpeningEffect_PhotoSwitch
            // 
            this.radBtnOpeningEffect_PhotoSwitch.AccessibleDescription = null;
            this.radBtnOpeningEffect_PhotoSwitch.AccessibleName = null;
            resources.ApplyResources(this.radBtnOpeningEffect_PhotoSwitch, "radBtnOpeningEffect_PhotoSwitch");
            this.radBtnOpeningEffect_PhotoSwitch.BackgroundImage = null;
            this.radBtnOpeningEffect_PhotoSwitch.Font = null;
            this.radBtnOpeningEffect_PhotoSwitch.Name = "radBtnOpeningEffect_PhotoSwitch";
            this.radBtnOpeningEffect_PhotoSwitch.UseVisualStyleBackColor = true;
            this.radBtnOpeningEffect_PhotoSwitch.CheckedChanged += new System.EventHandler(this.radBtnOpeningEffect_PhotoSwitch_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.btnPreview);
            this.groupBox3.Controls.Add(this.picBoxPreviewOpeningEffect);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnPreview
            // 
            this.btnPreview.AccessibleDescription = null;
            this.btnPreview.AccessibleName = null;
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.BackgroundImage = null;
            this.btnPreview.Font = null;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // picBoxPreviewOpeningEffect
            // 
            this.picBoxPreviewOpeningEffect.AccessibleDescription = null;
            this.picBoxPreviewOpeningEffect.AccessibleName = null;
            resources.ApplyResources(this.picBoxPreviewOpeningEffect, "picBoxPreviewOpeningEffect");
            this.picBoxPreviewOpeningEffect.BackgroundImage = null;
            this.picBoxPreviewOpeningEffect.Font = null;
            this.picBoxPreviewOpeningEffect.ImageLocation = null;
            this.picBoxPreviewOpeningEffect.Name = "picBoxPreviewOpeningEffect";
            this.picBoxPreviewOpeningEffect.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // gbxPhotoEffect
            // 
            this.gbxPhotoEffect.AccessibleDescription = null;
            this.gbxPhotoEffect.AccessibleName = null;
            resources.ApplyResources(this.gbxPhotoEffect, "gbxPhotoEffect");
            this.gbxPhotoEffect.BackgroundImage = null;
            this.gbxPhotoEffect.Controls.Add(this.label9);
            this.gbxPhotoEffect.Controls.Add(this.txtSwitchLeastPhoto);
            this.gbxPhotoEffect.Controls.Add(this.cbxOpeningEffectSpeed);
            this.gbxPhotoEffect.Controls.Add(this.label7);
            this.gbxPhotoEffect.Controls.Add(this.label8);
            this.gbxPhotoEffect.Font = null;
            this.gbxPhotoEffect.Name = "gbxPhotoEffect";
            this.gbxPhotoEffect.TabStop = false;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // txtSwitchLeastPhoto
            // 
            this.txtSwitchLeastPhoto.AccessibleDescription = null;
            this.txtSwitchLeastPhoto.AccessibleName = null;
            resources.ApplyResources(this.txtSwitchLeastPhoto, "txtSwitchLeastPhoto");
            this.txtSwitchLeastPhoto.BackgroundImage = null;
            this.txtSwitchLeastPhoto.Font = null;
            this.txtSwitchLeastPhoto.Name = "txtSwitchLeastPhoto";
            // 
            // cbxOpeningEffectSpeed
            // 
            this.cbxOpeningEffectSpeed.AccessibleDescription = null;
            this.cbxOpeningEffectSpeed.AccessibleName = null;
            resources.ApplyResources(this.cbxOpeningEffectSpeed, "cbxOpeningEffectSpeed");
            this.cbxOpeningEffectSpeed.BackgroundImage = null;
            this.cbxOpeningEffectSpeed.Font = null;
            this.cbxOpeningEffectSpeed.FormattingEnabled = true;
            this.cbxOpeningEffectSpeed.Items.AddRange(new object[] {
            resources.GetString("cbxOpeningEffectSpeed.Items"),
            resources.GetString("cbxOpeningEffectSpeed.Items1"),
            resources.GetString("cbxOpeningEffectSpeed.Items2"),
            resources.GetString("cbxOpeningEffectSpeed.Items3"),
            resources.GetString("cbxOpeningEffectSpeed.Items4")});
            this.cbxOpeningEffectSpeed.Name = "cbxOpeningEffectSpeed";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // radBtnOpeningEffect_GIF
            // 
            this.radBtnOpeningEffect_GIF.AccessibleDescription = null;
            this.radBtnOpeningEffect_GIF.AccessibleName = null;
            resources.ApplyResources(this.radBtnOpeningEffect_GIF, "radBtnOpeningEffect_GIF");
            this.radBtnOpeningEffect_GIF.BackgroundImage = null;
            this.radBtnOpeningEffect_GIF.Checked = true;
            this.radBtnOpeningEffect_GIF.Font = null;
            this.radBtnOpeningEffect_GIF.Name = "radBtnOpeningEffect_GIF";
            this.radBtnOpeningEffect_GIF.TabStop = true;
            this.radBtnOpeningEffect_GIF.UseVisualStyleBackColor = true;
            this.radBtnOpeningEffect_GIF.CheckedChanged += new System.EventHandler(this.radBtnOpeningEffect_GIF_CheckedChanged);
            // 
            // gbxGIF
            // 
            this.gbxGIF.AccessibleDescription = null;
            this.gbxGIF.AccessibleName = null;
            resources.ApplyResources(this.gbxGIF, "gbxGIF");
            this.gbxGIF.BackgroundImage = null;
            this.gbxGIF.Controls.Add(this.txtSet4);
            this.gbxGIF.Controls.Add(this.lblSet3);
            this.gbxGIF.Controls.Add(this.btnSet7);
            this.gbxGIF.Font = null;
            this.gbxGIF.Name = "gbxGIF";
            this.gbxGIF.TabStop = false;
            // 
            // txtSet4
            // 
            this.txtSet4.AccessibleDescription = null;
            this.txtSet4.AccessibleName = null;
            resources.ApplyResources(this.txtSet4, "txtSet4");
            this.txtSet4.BackColor = System.Drawing.Color.White;
            this.txtSet4.BackgroundImage = null;
            this.txtSet4.Font = null;
            this.txtSet4.Name = "txtSet4";
            this.txtSet4.ReadOnly = true;
            // 
            // lblSet3
            // 
            this.lblSet3.AccessibleDescription = null;
            this.lblSet3.AccessibleName = null;
            resources.ApplyResources(this.lblSet3, "lblSet3");
            this.lblSet3.Font = null;
            this.lblSet3.Name = "lblSet3";
            // 
            // btnSet7
            // 
            this.btnSet7.AccessibleDescription = null;
            this.btnSet7.AccessibleName = null;
            resources.ApplyResources(this.btnSet7, "btnSet7");
            this.btnSet7.BackgroundImage = null;
            this.btnSet7.Font = null;
            this.btnSet7.Name = "btnSet7";
            this.btnSet7.Click += new System.EventHandler(this.btnSet7_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Controls.Add(this.gbxFixedOpeningMode);
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Font = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // gbxFixedOpeningMode
            // 
            this.gbxFixedOpeningMode.AccessibleDescription = null;
            this.gbxFixedOpeningMode.AccessibleName = null;
            resources.ApplyResources(this.gbxFixedOpeningMode, "gbxFixedOpeningMode");
            this.gbxFixedOpeningMode.BackgroundImage = null;
            this.gbxFixedOpeningMode.Controls.Add(this.dGridType);
            this.gbxFixedOpeningMode.Font = null;
            this.gbxFixedOpeningMode.Name = "gbxFixedOpeningMode";
            this.gbxFixedOpeningMode.TabStop = false;
            // 
            // dGridType
            // 
            this.dGridType.AccessibleDescription = null;
            this.dGridType.AccessibleName = null;
            resources.ApplyResources(this.dGridType, "dGridType");
            this.dGridType.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGridType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeName,
            this.shotNum,
            this.timeInterval});
            this.dGridType.Font = null;
            this.dGridType.Name = "dGridType";
            this.dGridType.RowHeadersVisible = false;
            this.dGridType.RowTemplate.Height = 23;
            // 
            // typeName
            // 
            this.typeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.typeName.DataPropertyName = "name";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.typeName.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.typeName, "typeName");
            this.typeName.Name = "typeName";
            this.typeName.ReadOnly = true;
            // 
            // shotNum
            // 
            this.shotNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.shotNum.DataPropertyName = "enterNumber";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.shotNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.shotNum.FillWeight = 65F;
            resources.ApplyResources(this.shotNum, "shotNum");
            this.shotNum.Name = "shotNum";
            // 
            // timeInterval
            // 
            this.timeInterval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.timeInterval.DataPropertyName = "timeInterval";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.timeInterval.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.timeInterval, "timeInterval");
            this.timeInterval.Name = "timeInterval";
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.radBtnHitOpen);
            this.groupBox5.Controls.Add(this.radBtnTimeOpen);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // radBtnHitOpen
            // 
            this.radBtnHitOpen.AccessibleDescription = null;
            this.radBtnHitOpen.AccessibleName = null;
            resources.ApplyResources(this.radBtnHitOpen, "radBtnHitOpen");
            this.radBtnHitOpen.BackgroundImage = null;
            this.radBtnHitOpen.Font = null;
            this.radBtnHitOpen.Name = "radBtnHitOpen";
            this.radBtnHitOpen.TabStop = true;
            this.radBtnHitOpen.UseVisualStyleBackColor = true;
            this.radBtnHitOpen.CheckedChanged += new System.EventHandler(this.radBtnHitOpen_CheckedChanged);
            // 
            // radBtnTimeOpen
            // 
            this.radBtnTimeOpen.AccessibleDescription = null;
            this.radBtnTimeOpen.AccessibleName = null;
            resources.ApplyResources(this.radBtnTimeOpen, "radBtnTimeOpen");
            this.radBtnTimeOpen.BackgroundImage = null;
            this.radBtnTimeOpen.Font = null;
            this.radBtnTimeOpen.Name = "radBtnTimeOpen";
            this.radBtnTimeOpen.TabStop = true;
            this.radBtnTimeOpen.UseVisualStyleBackColor = true;
            this.radBtnTimeOpen.CheckedChanged += new System.EventHandler(this.radBtnTimeOpen_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Controls.Add(this.radBtnSpanLotteryAuto);
            this.groupBox4.Controls.Add(this.radBtnSpanLotteryManually);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.radAutoOpenDesc);
            this.panel1.Controls.Add(this.radAutoOpenInsc);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // radAutoOpenDesc
            // 
            this.radAutoOpenDesc.AccessibleDescription = null;
            this.radAutoOpenDesc.AccessibleName = null;
            resources.ApplyResources(this.radAutoOpenDesc, "radAutoOpenDesc");
            this.radAutoOpenDesc.BackgroundImage = null;
            this.radAutoOpenDesc.Font = null;
            this.radAutoOpenDesc.Name = "radAutoOpenDesc";
            this.radAutoOpenDesc.TabStop = true;
            this.radAutoOpenDesc.UseVisualStyleBackColor = true;
            this.radAutoOpenDesc.CheckedChanged += new System.EventHandler(this.radAutoOpenDesc_CheckedChanged);
            // 
            // radAutoOpenInsc
            // 
            this.radAutoOpenInsc.AccessibleDescription = null;
            this.radAutoOpenInsc.AccessibleName = null;
            resources.ApplyResources(this.radAutoOpenInsc, "radAutoOpenInsc");
            this.radAutoOpenInsc.BackgroundImage = null;
            this.radAutoOpenInsc.Font = null;
            this.radAutoOpenInsc.Name = "radAutoOpenInsc";
            this.radAutoOpenInsc.TabStop = true;
            this.radAutoOpenInsc.UseVisualStyleBackColor = true;
            this.radAutoOpenInsc.CheckedChanged += new System.EventHandler(this.radAutoOpenInsc_CheckedChanged);
            // 
            // radBtnSpanLotteryAuto
            // 
            this.radBtnSpanLotteryAuto.AccessibleDescription = null;
            this.radBtnSpanLotteryAuto.AccessibleName = null;
            resources.ApplyResources(this.radBtnSpanLotteryAuto, "radBtnSpanLotteryAuto");
            this.radBtnSpanLotteryAuto.BackgroundImage = null;
            this.radBtnSpanLotteryAuto.Font = null;
            this.radBtnSpanLotteryAuto.Name = "radBtnSpanLotteryAuto";
            this.radBtnSpanLotteryAuto.TabStop = true;
            this.radBtnSpanLotteryAuto.UseVisualStyleBackColor = true;
            this.radBtnSpanLotteryAuto.CheckedChanged += new System.EventHandler(this.radBtnSpanLotteryAuto_CheckedChanged);
            // 
            // radBtnSpanLotteryManually
            // 
            this.radBtnSpanLotteryManually.AccessibleDescription = null;
            this.radBtnSpanLotteryManually.AccessibleName = null;
            resources.ApplyResources(this.radBtnSpanLotteryManually, "radBtnSpanLotteryManually");
            this.radBtnSpanLotteryManually.BackgroundImage = null;
            this.radBtnSpanLotteryManually.Font = null;
            this.radBtnSpanLotteryManually.Name = "radBtnSpanLotteryManually";
            this.radBtnSpanLotteryManually.TabStop = true;
            this.radBtnSpanLotteryManually.UseVisualStyleBackColor = true;
            this.radBtnSpanLotteryManually.CheckedChanged += new System.EventHandler(this.radBtnSpanLotteryManually_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.txtMusicBingle);
            this.tabPage1.Controls.Add(this.txtMusicBack);
            this.tabPage1.Controls.Add(this.txtMusicRound);
            this.tabPage1.Controls.Add(this.btnMusicRound);
            this.tabPage1.Controls.Add(this.btnMusicBack);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnMusicBingle);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtMusicBingle
            // 
            this.txtMusicBingle.AccessibleDescription = null;
            this.txtMusicBingle.AccessibleName = null;
            resources.ApplyResources(this.txtMusicBingle, "txtMusicBingle");
            this.txtMusicBingle.BackColor = System.Drawing.Color.White;
            this.txtMusicBingle.BackgroundImage = null;
            this.txtMusicBingle.Font = null;
            this.txtMusicBingle.Name = "txtMusicBingle";
            this.txtMusicBingle.ReadOnly = true;
            // 
            // txtMusicBack
            // 
            this.txtMusicBack.AccessibleDescription = null;
            this.txtMusicBack.AccessibleName = null;
            resources.ApplyResources(this.txtMusicBack, "txtMusicBack");
            this.txtMusicBack.BackColor = System.Drawing.Color.White;
            this.txtMusicBack.BackgroundImage = null;
            this.txtMusicBack.Font = null;
            this.txtMusicBack.Name = "txtMusicBack";
            this.txtMusicBack.ReadOnly = true;
            // 
            // txtMusicRound
            // 
            this.txtMusicRound.AccessibleDescription = null;
            this.txtMusicRound.AccessibleName = null;
            resources.ApplyResources(this.txtMusicRound, "txtMusicRound");
            this.txtMusicRound.BackColor = System.Drawing.Color.White;
            this.txtMusicRound.BackgroundImage = null;
            this.txtMusicRound.Font = null;
            this.txtMusicRound.Name = "txtMusicRound";
            this.txtMusicRound.ReadOnly = true;
            // 
            // btnMusicRound
            // 
            this.btnMusicRound.AccessibleDescription = null;
            this.btnMusicRound.AccessibleName = null;
            resources.ApplyResources(this.btnMusicRound, "btnMusicRound");
            this.btnMusicRound.BackgroundImage = null;
            this.btnMusicRound.Font = null;
            this.btnMusicRound.Name = "btnMusicRound";
            this.btnMusicRound.Click += new System.EventHandler(this.btnMusicRound_Click);
            // 
            // btnMusicBack
            // 
            this.btnMusicBack.AccessibleDescription = null;
            this.btnMusicBack.AccessibleName = null;
            resources.ApplyResources(this.btnMusicBack, "btnMusicBack");
            this.btnMusicBack.BackgroundImage = null;
            this.btnMusicBack.Font = null;
            this.btnMusicBack.Name = "btnMusicBack";
            this.btnMusicBack.Click += new System.EventHandler(this.btnMusicBack_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // btnMusicBingle
            // 
            this.btnMusicBingle.AccessibleDescription = null;
            this.btnMusicBingle.AccessibleName = null;
            resources.ApplyResources(this.btnMusicBingle, "btnMusicBingle");
            this.btnMusicBingle.BackgroundImage = null;
            this.btnMusicBingle.Font = null;
            this.btnMusicBingle.Name = "btnMusicBingle";
            this.btnMusicBingle.Click += new System.EventHandler(this.btnMusicBingle_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.btnImgPreview);
            this.tabPage2.Controls.Add(this.btnSet9);
            this.tabPage2.Controls.Add(this.txtSet5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.lblSet2);
            this.tabPage2.Controls.Add(this.lblSet4);
            this.tabPage2.Controls.Add(this.btnSet6);
            this.tabPage2.Controls.Add(this.lblSet6);
            this.tabPage2.Controls.Add(this.txtSet3);
            this.tabPage2.Controls.Add(this.btnSet2);
            this.tabPage2.Controls.Add(this.txtSet1);
            this.tabPage2.Controls.Add(this.txtSet2);
            this.tabPage2.Controls.Add(this.btnSet3);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.radBtnStandardMode);
            this.groupBox6.Controls.Add(this.radBtnWideMode);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // radBtnStandardMode
            // 
            this.radBtnStandardMode.AccessibleDescription = null;
            this.radBtnStandardMode.AccessibleName = null;
            resources.ApplyResources(this.radBtnStandardMode, "radBtnStandardMode");
            this.radBtnStandardMode.BackgroundImage = null;
            this.radBtnStandardMode.Font = null;
            this.radBtnStandardMode.Name = "radBtnStandardMode";
            this.radBtnStandardMode.UseVisualStyleBackColor = true;
            // 
            // radBtnWideMode
            // 
            this.radBtnWideMode.AccessibleDescription = null;
            this.radBtnWideMode.AccessibleName = null;
            resources.ApplyResources(this.radBtnWideMode, "radBtnWideMode");
            this.radBtnWideMode.BackgroundImage = null;
            this.radBtnWideMode.Font = null;
            this.radBtnWideMode.Name = "radBtnWideMode";
            this.radBtnWideMode.UseVisualStyleBackColor = true;
            // 
            // btnImgPreview
            // 
            this.btnImgPreview.AccessibleDescription = null;
            this.btnImgPreview.AccessibleName = null;
            resources.ApplyResources(this.btnImgPreview, "btnImgPreview");
            this.btnImgPreview.BackgroundImage = null;
            this.btnImgPreview.Font = null;
            this.btnImgPreview.Name = "btnImgPreview";
            // 
            // btnSet9
            // 
            this.btnSet9.AccessibleDescription = null;
            this.btnSet9.AccessibleName = null;
            resources.ApplyResources(this.btnSet9, "btnSet9");
            this.btnSet9.BackgroundImage = null;
            this.btnSet9.Font = null;
            this.btnSet9.Name = "btnSet9";
            this.btnSet9.Click += new System.EventHandler(this.btnSet9_Click);
            // 
            // txtSet5
            // 
            this.txtSet5.AccessibleDescription = null;
            this.txtSet5.AccessibleName = null;
            resources.ApplyResources(this.txtSet5, "txtSet5");
            this.txtSet5.BackColor = System.Drawing.Color.White;
            this.txtSet5.BackgroundImage = null;
            this.txtSet5.Font = null;
            this.txtSet5.Name = "txtSet5";
            this.txtSet5.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // lblSet2
            // 
            this.lblSet2.AccessibleDescription = null;
            this.lblSet2.AccessibleName = null;
            resources.ApplyResources(this.lblSet2, "lblSet2");
            this.lblSet2.Font = null;
            this.lblSet2.Name = "lblSet2";
            // 
            // lblSet4
            // 
            this.lblSet4.AccessibleDescription = null;
            this.lblSet4.AccessibleName = null;
            resources.ApplyResources(this.lblSet4, "lblSet4");
            this.lblSet4.Font = null;
            this.lblSet4.Name = "lblSet4";
            // 
            // btnSet6
            // 
            this.btnSet6.AccessibleDescription = null;
            this.btnSet6.AccessibleName = null;
            resources.ApplyResources(this.btnSet6, "btnSet6");
            this.btnSet6.BackgroundImage = null;
            this.btnSet6.Font = null;
            this.btnSet6.Name = "btnSet6";
            this.btnSet6.Click += new System.EventHandler(this.btnSet6_Click);
            // 
            // lblSet6
            // 
            this.lblSet6.AccessibleDescription = null;
            this.lblSet6.AccessibleName = null;
            resources.ApplyResources(this.lblSet6, "lblSet6");
            this.lblSet6.Font = null;
            this.lblSet6.Name = "lblSet6";
            // 
            // txtSet3
            // 
            this.txtSet3.AccessibleDescription = null;
            this.txtSet3.AccessibleName = null;
            resources.ApplyResources(this.txtSet3, "txtSet3");
            this.txtSet3.BackColor = System.Drawing.Color.White;
            this.txtSet3.BackgroundImage = null;
            this.txtSet3.Font = null;
            this.txtSet3.Name = "txtSet3";
            this.txtSet3.ReadOnly = true;
            // 
            // btnSet2
            // 
            this.btnSet2.AccessibleDescription = null;
            this.btnSet2.AccessibleName = null;
            resources.ApplyResources(this.btnSet2, "btnSet2");
            this.btnSet2.BackgroundImage = null;
            this.btnSet2.Font = null;
            this.btnSet2.Name = "btnSet2";
            this.btnSet2.Click += new System.EventHandler(this.btnSet2_Click);
            // 
            // txtSet1
            // 
            this.txtSet1.AccessibleDescription = null;
            this.txtSet1.AccessibleName = null;
            resources.ApplyResources(this.txtSet1, "txtSet1");
            this.txtSet1.BackColor = System.Drawing.Color.White;
            this.txtSet1.BackgroundImage = null;
            this.txtSet1.Font = null;
            this.txtSet1.Name = "txtSet1";
            this.txtSet1.ReadOnly = true;
            // 
            // txtSet2
            // 
            this.txtSet2.AccessibleDescription = null;
            this.txtSet2.AccessibleName = null;
            resources.ApplyResources(this.txtSet2, "txtSet2");
            this.txtSet2.BackColor = System.Drawing.Color.White;
            this.txtSet2.BackgroundImage = null;
            this.txtSet2.Font = null;
            this.txtSet2.Name = "txtSet2";
            this.txtSet2.ReadOnly = true;
            // 
            // btnSet3
            // 
            this.btnSet3.AccessibleDescription = null;
            this.btnSet3.AccessibleName = null;
            resources.ApplyResources(this.btnSet3, "btnSet3");
            this.btnSet3.BackgroundImage = null;
            this.btnSet3.Font = null;
            this.btnSet3.Name = "btnSet3";
            this.btnSet3.Click += new System.EventHandler(this.btnSet3_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Font = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.lblTipContentLine2);
            this.groupBox2.Controls.Add(this.txtTipContentLine2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtTipContent);
            this.groupBox2.Controls.Add(this.cbxDisplayInTwoLine);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblTipContentLine2
            // 
            this.lblTipContentLine2.AccessibleDescription = null;
            this.lblTipContentLine2.AccessibleName = null;
            resources.ApplyResources(this.lblTipContentLine2, "lblTipContentLine2");
            this.lblTipContentLine2.Font = null;
            this.lblTipContentLine2.Name = "lblTipContentLine2";
            // 
            // txtTipContentLine2
            // 
            this.txtTipContentLine2.AccessibleDescription = null;
            this.txtTipContentLine2.AccessibleName = null;
            resources.ApplyResources(this.txtTipContentLine2, "txtTipContentLine2");
            this.txtTipContentLine2.BackgroundImage = null;
            this.txtTipContentLine2.Font = null;
            this.txtTipContentLine2.Name = "txtTipContentLine2";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // txtTipContent
            // 
            this.txtTipContent.AccessibleDescription = null;
            this.txtTipContent.AccessibleName = null;
            resources.ApplyResources(this.txtTipContent, "txtTipContent");
            this.txtTipContent.BackgroundImage = null;
            this.txtTipContent.Font = null;
            this.txtTipContent.Name = "txtTipContent";
            // 
            // cbxDisplayInTwoLine
            // 
            this.cbxDisplayInTwoLine.AccessibleDescription = null;
            this.cbxDisplayInTwoLine.AccessibleName = null;
            resources.ApplyResources(this.cbxDisplayInTwoLine, "cbxDisplayInTwoLine");
            this.cbxDisplayInTwoLine.BackgroundImage = null;
            this.cbxDisplayInTwoLine.Font = null;
            this.cbxDisplayInTwoLine.Name = "cbxDisplayInTwoLine";
            this.cbxDisplayInTwoLine.UseVisualStyleBackColor = true;
            this.cbxDisplayInTwoLine.CheckedChanged += new System.EventHandler(this.cbxDisplayInTwoLine_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.btnSetFont_LblTipsLine2);
            this.groupBox1.Controls.Add(this.btnSetFont_LblTipsLine1);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.lblSet1);
            this.groupBox1.Controls.Add(this.btnSet4);
            this.groupBox1.Controls.Add(this.btnSetFont_CurrLotteryType);
            this.groupBox1.Controls.Add(this.btnSet1);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.btnSetShow);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnSet8);
            this.groupBox1.Controls.Add(this.lblSet5);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSetFont_LblTipsLine2
            // 
            this.btnSetFont_LblTipsLine2.AccessibleDescription = null;
            this.btnSetFont_LblTipsLine2.AccessibleName = null;
            resources.ApplyResources(this.btnSetFont_LblTipsLine2, "btnSetFont_LblTipsLine2");
            this.btnSetFont_LblTipsLine2.BackgroundImage = null;
            this.btnSetFont_LblTipsLine2.Font = null;
            this.btnSetFont_LblTipsLine2.Name = "btnSetFont_LblTipsLine2";
            this.btnSetFont_LblTipsLine2.Click += new System.EventHandler(this.btnSetFont_LblTipsLine2_Click);
            // 
            // btnSetFont_LblTipsLine1
            // 
            this.btnSetFont_LblTipsLine1.AccessibleDescription = null;
            this.btnSetFont_LblTipsLine1.AccessibleName = null;
            resources.ApplyResources(this.btnSetFont_LblTipsLine1, "btnSetFont_LblTipsLine1");
            this.btnSetFont_LblTipsLine1.BackgroundImage = null;
            this.btnSetFont_LblTipsLine1.Font = null;
            this.btnSetFont_LblTipsLine1.Name = "btnSetFont_LblTipsLine1";
            this.btnSetFont_LblTipsLine1.Click += new System.EventHandler(this.btnSetFont_LblTipsLine1_Click);
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // lblSet1
            // 
            this.lblSet1.AccessibleDescription = null;
            this.lblSet1.AccessibleName = null;
            resources.ApplyResources(this.lblSet1, "lblSet1");
            this.lblSet1.Font = null;
            this.lblSet1.Name = "lblSet1";
            // 
            // btnSet4
            // 
            this.btnSet4.AccessibleDescription = null;
            this.btnSet4.AccessibleName = null;
            resources.ApplyResources(this.btnSet4, "btnSet4");
            this.btnSet4.BackgroundImage = null;
            this.btnSet4.Font = null;
            this.btnSet4.Name = "btnSet4";
            this.btnSet4.Click += new System.EventHandler(this.btnSet4_Click);
            // 
            // btnSetFont_CurrLotteryType
            // 
            this.btnSetFont_CurrLotteryType.AccessibleDescription = null;
            this.btnSetFont_CurrLotteryType.AccessibleName = null;
            resources.ApplyResources(this.btnSetFont_CurrLotteryType, "btnSetFont_CurrLotteryType");
            this.btnSetFont_CurrLotteryType.BackgroundImage = null;
            this.btnSetFont_CurrLotteryType.Font = null;
            this.btnSetFont_CurrLotteryType.Name = "btnSetFont_CurrLotteryType";
            this.btnSetFont_CurrLotteryType.Click += new System.EventHandler(this.btnSetFont_CurrLotteryType_Click);
            // 
            // btnSet1
            // 
            this.btnSet1.AccessibleDescription = null;
            this.btnSet1.AccessibleName = null;
            resources.ApplyResources(this.btnSet1, "btnSet1");
            this.btnSet1.BackgroundImage = null;
            this.btnSet1.Font = null;
            this.btnSet1.Name = "btnSet1";
            this.btnSet1.Click += new System.EventHandler(this.btnSet1_Click);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // btnSetShow
            // 
            this.btnSetShow.AccessibleDescription = null;
            this.btnSetShow.AccessibleName = null;
            resources.ApplyResources(this.btnSetShow, "btnSetShow");
            this.btnSetShow.BackgroundImage = null;
            this.btnSetShow.Font = null;
            this.btnSetShow.Name = "btnSetShow";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // btnSet8
            // 
            this.btnSet8.AccessibleDescription = null;
            this.btnSet8.AccessibleName = null;
            resources.ApplyResources(this.btnSet8, "btnSet8");
            this.btnSet8.BackgroundImage = null;
            this.btnSet8.Font = null;
            this.btnSet8.Name = "btnSet8";
            this.btnSet8.Click += new System.EventHandler(this.btnSet8_Click);
            // 
            // lblSet5
            // 
            this.lblSet5.AccessibleDescription = null;
            this.lblSet5.AccessibleName = null;
            resources.ApplyResources(this.lblSet5, "lblSet5");
            this.lblSet5.Font = null;
            this.lblSet5.Name = "lblSet5";
            // 
            // panHead
            // 
            this.panHead.AccessibleDescription = null;
            this.panHead.AccessibleName = null;
            resources.ApplyResources(this.panHead, "panHead");
            this.panHead.BackColor = System.Drawing.Color.SteelBlue;
            this.panHead.BackgroundImage = null;
            this.panHead.Controls.Add(this.linkLblCancel);
            this.panHead.Controls.Add(this.linkLblOk);
            this.panHead.Controls.Add(this.lblTitle);
            this.panHead.Controls.Add(this.pictureBox6);
            this.panHead.Font = null;
            this.panHead.Name = "panHead";
            // 
            // linkLblCancel
            // 
            this.linkLblCancel.AccessibleDescription = null;
            this.linkLblCancel.AccessibleName = null;
            resources.ApplyResources(this.linkLblCancel, "linkLblCancel");
            this.linkLblCancel.BackColor = System.Drawing.Color.Transparent;
            this.linkLblCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblCancel.LinkColor = System.Drawing.Color.White;
            this.linkLblCancel.Name = "linkLblCancel";
            this.linkLblCancel.TabStop = true;
            this.linkLblCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCancel_LinkClicked);
            // 
            // linkLblOk
            // 
            this.linkLblOk.AccessibleDescription = null;
            this.linkLblOk.AccessibleName = null;
            resources.ApplyResources(this.linkLblOk, "linkLblOk");
            this.linkLblOk.BackColor = System.Drawing.Color.Transparent;
            this.linkLblOk.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLblOk.LinkColor = System.Drawing.Color.White;
            this.linkLblOk.Name = "linkLblOk";
            this.linkLblOk.TabStop = true;
            this.linkLblOk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblOk_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // FormOptions
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panHead);
            this.Controls.Add(this.tabControl1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormOptions";
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panLotteryEffect_PureNumMode.ResumeLayout(false);
            this.panLotteryEffect_PureNumMode.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panLotteryEffect_PhotoMode.ResumeLayout(false);
            this.panLotteryEffect_PhotoMode.PerformLayout();
            this.gbxImageEffect.ResumeLayout(false);
            this.gbxImageEffect.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPreviewOpeningEffect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbxPhotoEffect.ResumeLayout(false);
            this.gbxPhotoEffect.PerformLayout();
            this.gbxGIF.ResumeLayout(false);
            this.gbxGIF.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.gbxFixedOpeningMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridType)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panHead.ResumeLayout(false);
            this.panHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Tip label font picker. The dialog is seeded on each click from the tip font saved in
		/// Settings.xml, not from a choice made earlier in this session. On acceptance the choice
		/// is previewed on btnSetShow, applied to FormMain at once and kept for the save at OK.
		/// </summary>
		private void btnSet1_Click(object sender, System.EventArgs e)
		{
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            // The file is reread on every click. A font accepted earlier in this session but not
            // yet saved is therefore not the dialog's starting value.
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["tipFontName"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["tipFontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["tipFontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["tipColor"].ToString());

            // Any dialog result other than Cancel counts as accepted.
            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                btnSetShow.Font = fontDialog1.Font;
                btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setFont_LblTip(fontDialog1.Font, fontDialog1.Color);
                _fontLblTip = fontDialog1.Font;
                _fontColor_LblTip = fontDialog1.Color;
            }
		}


		/// <summary>
		/// Same pattern as btnSet1_Click for the winner list font, which is applied to FormMain's
		/// bin label and kept in _fontLblBin.
		/// </summary>
		private void btnSet4_Click(object sender, System.EventArgs e)
		{
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["winnerListFontName"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["winnerListFontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["winnerListFontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["winnerListColor"].ToString());
            
            if( fontDialog1.ShowDialog() != DialogResult.Cancel)
            {			
			    btnSetShow.Font = fontDialog1.Font;
			    btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setFont_LblBin(fontDialog1.Font, fontDialog1.Color);
                _fontLblBin = fontDialog1.Font;
                _fontColorLblBin = fontDialog1.Color;
            }
		}

		/// <summary>
		/// Same pattern for the number bar font. It shares _fontNumberBar with
		/// btnSetPureModeRollingFont_Click, so whichever of the two was accepted last gets saved.
		/// </summary>
		private void btnSet8_Click(object sender, System.EventArgs e)
		{
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["numberFontName"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["numberFontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["numberFontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["numberColor"].ToString());
            
            if(fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                btnSetShow.Font = fontDialog1.Font;
                btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setFont_LblID(fontDialog1.Font, fontDialog1.Color);
			    _fontNumberBar = fontDialog1.Font;
                _fontColor_NumberBar = fontDialog1.Color;
            }
		}

        /// <summary>
        /// Same pattern for the current lottery type label font.
        /// </summary>
        private void btnSetFont_CurrLotteryType_Click(object sender, EventArgs e)
        {
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["currLotteryFontName"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["currLotteryFontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["currLotteryFontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["currLotteryFontColor"].ToString());

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                btnSetShow.Font = fontDialog1.Font;
                btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setFont_LblCurrLotteryType(fontDialog1.Font, fontDialog1.Color);
                _fontCurrLotteryType = fontDialog1.Font;
                _fontColor_CurrLotteryType = fontDialog1.Color;

            }
        }

        private void btnSetFont_LblTipsLine1_Click(object sender, EventArgs e)
        {
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["titleLine1Font"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["titleLine1FontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["titleLine1FontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["titleLine1FontColor"].ToString());

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                btnSetShow.Font = fontDialog1.Font;
                btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setLotteryTitle_L1(fontDialog1.Font, fontDialog1.Color);
                _fontLotteryTitle_L1 = fontDialog1.Font;
                _fontColor_LotteryTitle_L1 = fontDialog1.Color;

            }
        }

        private void btnSetFont_LblTipsLine2_Click(object sender, EventArgs e)
        {
            //如果是首次打开设置界面，则上次的配置参数需要从配置文件中获取，
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["titleLine2Font"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["titleLine2FontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["titleLine2FontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["titleLine2FontColor"].ToString());

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                btnSetShow.Font = fontDialog1.Font;
                btnSetShow.ForeColor = fontDialog1.Color;
                _mainForm.setLotteryTitle_L2(fontDialog1.Font, fontDialog1.Color);
                _fontLotteryTitle_L2 = fontDialog1.Font;
                _fontColor_LotteryTitle_L2 = fontDialog1.Color;

            }
        }

        //纯数字方式设置本轮抽奖字体的方法
        private void btnSetPureModeRollingFont_Click(object sender, EventArgs e)
        {
            //如果是非首次打开，则获取内存中暂时保存的配置参数
            fontDialog1.ShowColor = true;
            // Seeds the dialog from the saved pure-number font columns, the same ones the
            // constructor reads for lblLotteryingEffectFont.
            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            Font fontInit = new Font(ds.Tables[0].Rows[0]["pureNumLotteryFontName"].ToString(), (float)Convert.ToDouble(ds.Tables[0].Rows[0]["pureNumLotteryFontSize"].ToString()), (FontStyle)Convert.ToInt32(ds.Tables[0].Rows[0]["pureNumLotteryFontStyle"].ToString()));

            fontDialog1.Font = fontInit;
            fontDialog1.Color = FormMain.getColorByName(ds.Tables[0].Rows[0]["pureNumLotteryFontColor"].ToString());

            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                // Rewrites the summary label in the constructor's order: name, size, style and
                // colour joined by commas, using the colour's Name.
                lblLotteryingEffectFont.Text = fontDialog1.Font.FontFamily.Name.ToString() + "," + fontDialog1.Font.Size.ToString() + "," + fontDialog1.Font.Style.ToString() + "," + fontDialog1.Color.Name.ToString();


                // Writes the same _fontNumberBar and colour fields as btnSet8_Click. Whichever
                // picker was accepted last is what linkLblOk_LinkClicked passes to
                // saveConfigFonts.
                _mainForm.setFont_LblID(fontDialog1.Font, fontDialog1.Color);
                _fontNumberBar = fontDialog1.Font;
                _fontColor_NumberBar = fontDialog1.Color;

            }
        }



		/// <summary>
		/// Main window background picker. On OK the path goes into txtSet1, a thumbnail into
		/// btnImgPreview and the full image to FormMain at once. If the dialog is cancelled nothing
		/// changes.
		/// </summary>
		private void btnSet2_Click(object sender, System.EventArgs e)
		{
            
           // A fresh dialog is built for each click. Its start folder is the img folder two levels
           // above the working directory, resolved to an absolute path.
           OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            // Two filters, with jpg preselected by FilterIndex 1, which is one-based.
            dialog.Filter = "jpg files (*.jpg)|*.jpg" + "|" + "bmp files (*.bmp)|*.bmp";
            dialog.FilterIndex = 1;
            // Without RestoreDirectory the dialog could leave the process working directory in the
            // chosen folder. Every relative path in this form, such as ../../Settings.xml, would
            // then resolve elsewhere.
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSet1.Text = dialog.FileName;
                btnImgPreview.BackgroundImage = resizeImage(txtSet1.Text.ToString(), btnImgPreview.Size);
                _mainForm.setBackGround_MainForm(Image.FromFile(txtSet1.Text.ToString(), true));
            }
		}

		/// <summary>
		/// Bin label background picker. It follows btnSet2_Click but stores the path in txtSet2 and
		/// applies the image to FormMain's bin label.
		/// </summary>
		private void btnSet3_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");
            
            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "jpg files (*.jpg)|*.jpg" + "|" + "bmp files (*.bmp)|*.bmp"  ;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSet2.Text = dialog.FileName;
                // The file is loaded once here for FormMain and loaded again inside resizeImage
                // for the preview thumbnail.
                Image lottery_num_back = Image.FromFile(txtSet2.Text.ToString(), true);
                btnImgPreview.BackgroundImage = resizeImage(txtSet2.Text.ToString(), btnImgPreview.Size);

                _mainForm.setBackGround_LblBin(lottery_num_back);
            }
		}

		/// <summary>
		/// Photo frame background picker. The path is stored in txtSet3, and saveConfigBackImg also
		/// loads it into FormMain._backGroundFrameImg at OK.
		/// </summary>
		private void btnSet6_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "jpg files (*.jpg)|*.jpg" + "|" + "bmp files (*.bmp)|*.bmp";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSet3.Text = dialog.FileName;
                btnImgPreview.BackgroundImage = resizeImage(txtSet3.Text.ToString(), btnImgPreview.Size);
                _mainForm.setBackGround_PicBoxPhotoBack(Image.FromFile(txtSet3.Text.ToString(), true));

            }
		}

		/// <summary>
		/// Number bar background picker for photo mode. Its controls are hidden in number mode, and
		/// saveConfigBackImg saves this path only in photo mode.
		/// </summary>
		private void btnSet9_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "jpg files (*.jpg)|*.jpg" + "|" + "bmp files (*.bmp)|*.bmp" ;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSet5.Text = dialog.FileName;
                btnImgPreview.BackgroundImage = resizeImage(txtSet5.Text.ToString(), btnImgPreview.Size);
                _mainForm.setBackGround_LblID(Image.FromFile(txtSet5.Text.ToString(), true));

            }

        }


        /// <summary>
        /// Pure-number background picker. It applies through the same setBackGround_LblID as
        /// btnSet9_Click, but the path lives in txtRollingBackPureNumMode, which is saved to
        /// pureNumLotteryBackImg. No thumbnail preview is made.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "jpg files (*.jpg)|*.jpg" + "|" + "bmp files (*.bmp)|*.bmp";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtRollingBackPureNumMode.Text = dialog.FileName;
                _mainForm.setBackGround_LblID(Image.FromFile(txtRollingBackPureNumMode.Text.ToString(), true));

            }

        }


        /// <summary>
        /// Returns the loaded bitmap unchanged when it already fits newSizeRange. Otherwise both
        /// sides are scaled by the smaller ratio so the aspect ratio is kept. Example: 800x600 into
        /// 100x50 gives scaleY 0.0833 and scaleX 0.125, so the result is 67x50. A missing or
        /// unreadable file throws from the Bitmap constructor.
        /// </summary>
        private Image resizeImage(string strPhoto, Size newSizeRange)
		{
            Image photoImage = new Bitmap(strPhoto);

            if (photoImage.Width <= newSizeRange.Width && photoImage.Height <= newSizeRange.Height)
            {
                return photoImage;
            }

			double scale = 1;
				
			double scaleY = (double)newSizeRange.Height / (double)(photoImage.Height);
            double scaleX = (double)newSizeRange.Width / (double)(photoImage.Width);

			// The smaller ratio guarantees both sides fit. With the larger one, 800x600 at 0.125
			// would be 100x75 and overflow the 50 pixel height.
			scale = Math.Min(scaleY,scaleX);
				
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour. A side can therefore differ by one pixel from a truncated product.
			Image photoImageNew = photoImage.GetThumbnailImage  (Convert.ToInt32(photoImage.Width * scale), 
				Convert.ToInt32(photoImage.Height*scale), null,System.IntPtr.Zero);

			Graphics g = Graphics.FromImage( photoImageNew );

			g.DrawImage( photoImageNew, 0, 0, photoImageNew.Width,photoImageNew.Height );

			g .Dispose ();
			// The source bitmap is released only on the scaled path; the thumbnail is a separate
			// image that the caller receives.
			photoImage.Dispose();
				
			return photoImageNew;

		}

		/// <summary>
		/// Rolling music picker, limited to WAV files. Unlike the other two music pickers, it calls
		/// FormMain.switchBackMusic after the dialog even when it was cancelled, passing the box's
		/// current path.
		/// </summary>
		private void btnMusicRound_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../music/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "WAV files (*.wav)|*.wav" ;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtMusicRound.Text = dialog.FileName;
            }
            
            _mainForm.switchBackMusic(txtMusicRound.Text.ToString());

		}

		/// <summary>
		/// Background music picker. It only records the chosen WAV path, which reaches Settings.xml
		/// through saveMusicConfig at OK.
		/// </summary>
		private void btnMusicBack_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../music/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "WAV files (*.wav)|*.wav";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtMusicBack.Text = dialog.FileName;
            }
            
		}

		/// <summary>
		/// Prize sound picker. It likewise only records the path for saveMusicConfig.
		/// </summary>
		private void btnMusicBingle_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../music/");

            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "WAV files (*.wav)|*.wav";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtMusicBingle.Text = dialog.FileName;
            }
            
		}

		/// <summary>
		/// Picks the GIF for the opening effect and shows it as btnSetShow's Image.
		/// saveOpeningEffect stores the path in the lottery node, and only in photo mode.
		/// </summary>
		private void btnSet7_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dialog = new OpenFileDialog();
            DirectoryInfo dirInfo = new DirectoryInfo("../../img/");
         
            dialog.InitialDirectory = dirInfo.FullName.ToString();
            dialog.Filter = "GIF files (*.gif)|*.gif" ;
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSet4.Text = dialog.FileName;
                btnSetShow.Image = Image.FromFile(txtSet4.Text.ToString(), true);
            }
		}

       #region "开奖图片特效"

        /// <summary>
        /// The three effect handlers keep one effect checked and only its settings group enabled.
        /// Each acts only when its own button becomes checked, so the unchecking it causes in the
        /// other two fires their handlers with Checked false, and nothing further happens.
        /// </summary>
        private void radBtnOpeningEffect_GIF_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnOpeningEffect_GIF.Checked)
            {
                gbxGIF.Enabled = true;
                radBtnOpeningEffect_PhotoSwitch.Checked = false;
                gbxPhotoEffect.Enabled = false;
                radBtnOpeningEffect_ImageSwitch.Checked = false;
                gbxImageEffect.Enabled = false;
            }
        }

        private void radBtnOpeningEffect_PhotoSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnOpeningEffect_PhotoSwitch.Checked)
            {
                gbxPhotoEffect.Enabled = true;
                radBtnOpeningEffect_GIF.Checked = false;
                gbxGIF.Enabled = false;
                radBtnOpeningEffect_ImageSwitch.Checked = false;
                gbxImageEffect.Enabled = false;
            }
        }

        private void radBtnOpeningEffect_ImageSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnOpeningEffect_ImageSwitch.Checked)
            {
                gbxImageEffect.Enabled = true;
                radBtnOpeningEffect_GIF.Checked = false;
                gbxGIF.Enabled = false;
                radBtnOpeningEffect_PhotoSwitch.Checked = false;
                gbxPhotoEffect.Enabled = false;
            }
        }

        /// <summary>
        /// The GIF preview is a single image swap. The two animated previews toggle: one click sets
        /// the flag and starts a loop, and the next click clears the flag, which the loop notices
        /// on its next pass, within one frame interval.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            
            if (radBtnOpeningEffect_GIF.Checked)
            {
                picBoxPreviewOpeningEffect.BackgroundImage = Image.FromFile(txtSet4.Text.ToString(), true);
            }
            else if (radBtnOpeningEffect_PhotoSwitch.Checked)
            {

                if (!_previewingOpeningEffect)
                {
                    btnPreview.Text = Properties.Resources.stopPreview;
                    _previewingOpeningEffect = true;

                    // Calling BeginInvoke on the delegate runs the empty displayingPhotoes
                    // asynchronously. On completion the given callback is called on a pool thread
                    // with the run number as AsyncState, so the preview loop never blocks the UI
                    // thread.
                    DeleDisplayPhotoes dele = new DeleDisplayPhotoes(this.displayingPhotoes);
                    // Each start gets a new number. Start gives run 1, stop, then start again
                    // gives run 2; loop 1 sees 1 != 2 and exits even though the flag is true
                    // again.
                    dele.BeginInvoke(ACDisplayPhotoes, ++_previewRun);
                }
                else
                {
                    btnPreview.Text = Properties.Resources.startPreview;
                    _previewingOpeningEffect = false;
                }

            }
            else if (radBtnOpeningEffect_ImageSwitch.Checked)
            {
                if (!_previewingOpeningEffect)
                {
                    btnPreview.Text = Properties.Resources.stopPreview;
                    _previewingOpeningEffect = true;

                    DeleDisplayPhotoes dele = new DeleDisplayPhotoes(this.displayingPhotoes);
                    // Same start sequence as the photo switch preview, with ACDisplayRollingImages
                    // as the callback.
                    dele.BeginInvoke(ACDisplayRollingImages, ++_previewRun);
                }
                else
                {
                    btnPreview.Text = Properties.Resources.startPreview;
                    _previewingOpeningEffect = false;
                }
            }
        }

       


        /// <summary>
        /// Signature of the empty worker. In this form it is used only as the asynchronous call
        /// whose completion callback runs the preview loop.
        /// </summary>
        private delegate void DeleDisplayPhotoes();

        /// <summary>
        /// Intentionally empty: all preview work happens in the completion callback passed to
        /// BeginInvoke.
        /// </summary>
        private void displayingPhotoes()
        {
        }


        //显示不同循环抽奖照片的分配
        private void ACDisplayPhotoes(IAsyncResult result)
        {
            // Loads every file in img/photoExample whose extension is gif, jpg, jpeg, bmp or png.
            // The test is case-sensitive, so .JPG is skipped. A file that fails to load is skipped
            // without advancing validFileCount, so the first validFileCount slots hold the loaded
            // images.
            string[] fileList = Directory.GetFiles("../../img/photoExample/");
            int validFileCount = 0;

            Image[] imageList = new Image[fileList.Length];
            for (int i = 0; i < fileList.Length; i++)
            {
                // A path with no dot gives dotPos -1, so the whole path is taken as the extension
                // and fails the test.
                int dotPos = fileList[i].LastIndexOf('.');
                string fileExtention = fileList[i].Substring(dotPos + 1, fileList[i].Length - dotPos - 1);
                if (fileExtention == "gif" || fileExtention == "jpg" || fileExtention == "jpeg" || fileExtention == "bmp" || fileExtention == "png")
                {
                    try
                    {
                        imageList[validFileCount] = Image.FromFile(fileList[i]);
                        validFileCount++;
                    }
                    catch { /*如果加载失败则放弃*/ }
                }
            }

            //根据速度快慢选择滚动图片的时间间隔
            int sleepTime;
            // The combo is read from this pool thread. Indexes 0 to 4 give 30, 50, 80, 130 or 200
            // ms between frames, and no selection (-1) also falls to 200.
            if (cbxOpeningEffectSpeed.SelectedIndex == 0)
            {
                sleepTime = 30;
            }
            else if (cbxOpeningEffectSpeed.SelectedIndex == 1)
            {
                sleepTime = 50;
            }
            else if (cbxOpeningEffectSpeed.SelectedIndex == 2)
            {
                sleepTime = 80;
            }
            else if (cbxOpeningEffectSpeed.SelectedIndex == 3)
            {
                sleepTime = 130;
            }
            else
            {
                sleepTime = 200;
            }


            int total = 0;
            // The run number given at start, compared on every pass with the current _previewRun.
            int run = (int)result.AsyncState;
            // The loop ends in four cases: the flag is cleared, a newer preview starts, tabPage3
            // stops being visible (for example after switching tabs), or no image could be
            // loaded, in which case it never starts.
            while (_previewingOpeningEffect && run == _previewRun && tabPage3.Visible && validFileCount > 0)
            {
                // total % validFileCount cycles through the images in order: with three images,
                // frames 0 to 4 show images 0, 1, 2, 0, 1. img is declared inside the loop, so
                // each queued delegate keeps its own frame.
                Image img = imageList[(total) % validFileCount];
                // 控件只在窗体自己的线程中修改
                this.BeginInvoke((MethodInvoker)delegate { if (_previewingOpeningEffect && run == _previewRun) picBoxPreviewOpeningEffect.BackgroundImage = img; });

                // Sleeping on the pool thread sets the pace. The UI thread only applies the queued
                // background changes.
                Thread.Sleep(sleepTime);
                total = total + 1;
            }
            // After the loop ends, the button text and the flag are reset on the UI thread, but
            // only while the form still has a window handle. BeginInvoke on a control without a
            // handle throws.
            if (IsHandleCreated)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    // A newer preview keeps the button and the flag.
                    if (run != _previewRun)
                    {
                        return;
                    }
                    // The text is chosen from FormMain._currLang here, while btnPreview_Click
                    // takes its texts from the resource strings.
                    if (FormMain._currLang == FormMain.Lang.CHS)
                    {
                        btnPreview.Text = "开始预览";
                    }
                    else
                    {
                        btnPreview.Text = "Start preview";
                    }
                    _previewingOpeningEffect = false;
                });
            }
        }


        //显示不同循环滚动图片的分配
        private void ACDisplayRollingImages(IAsyncResult result)
        {
            // Same loop as ACDisplayPhotoes, reading the same photoExample folder. Its frame
            // interval comes from cbxRollingImg, and the image loads run without a per-file catch.
            string[] fileList = Directory.GetFiles("../../img/photoExample/");
            int validFileCount = 0;

            Image[] imageList = new Image[fileList.Length];

            //读取有效的图片文件至内存
            for (int i = 0; i < fileList.Length; i++)
            {
                int dotPos = fileList[i].LastIndexOf('.');
                string fileExtention = fileList[i].Substring(dotPos + 1, fileList[i].Length - dotPos - 1);
                if (fileExtention == "gif" || fileExtention == "jpg" || fileExtention == "jpeg" || fileExtention == "bmp" || fileExtention == "png")
                {
                    imageList[validFileCount] = Image.FromFile(fileList[i]);
                    validFileCount++;
                }
            }

            //根据速度快慢选择滚动图片的时间间隔
            int sleepTime;
            // Same index-to-interval mapping as the photo preview, from the rolling image speed
            // combo.
            if (cbxRollingImg.SelectedIndex == 0)
            {
                sleepTime = 30;
            }
            else if (cbxRollingImg.SelectedIndex == 1)
            {
                sleepTime = 50;
            }
            else if (cbxRollingImg.SelectedIndex == 2)
            {
                sleepTime = 80;
            }
            else if (cbxRollingImg.SelectedIndex == 3)
            {
                sleepTime = 130;
            }
            else
            {
                sleepTime = 200;
            }


            int total = 0;
            int run = (int)result.AsyncState;
            // Stops on the same four conditions as ACDisplayPhotoes: flag cleared, a newer run
            // started, tabPage3 hidden, or no images loaded.
            while (_previewingOpeningEffect && run == _previewRun && tabPage3.Visible && validFileCount > 0)
            {
                Image img = imageList[(total) % validFileCount];
                this.BeginInvoke((MethodInvoker)delegate { if (_previewingOpeningEffect && run == _previewRun) picBoxPreviewOpeningEffect.BackgroundImage = img; });

                Thread.Sleep(sleepTime);
                total = total + 1;
            }
            if (IsHandleCreated)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    // A newer preview keeps control of the button text and the flag.
                    if (run != _previewRun)
                    {
                        return;
                    }
                    if (FormMain._currLang == FormMain.Lang.CHS)
                    {
                        btnPreview.Text = "开始预览";
                    }
                    else
                    {
                        btnPreview.Text = "Start preview";
                    }
                    _previewingOpeningEffect = false;
                });
            }
        }



        #endregion

        #region "开奖方式"
        /// <summary>
        /// Keeps hit stop and timed stop exclusive. saveOpeningMode writes "manual" when hit is
        /// checked and "auto" otherwise.
        /// </summary>
        private void radBtnHitOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnHitOpen.Checked)
            {
                radBtnTimeOpen.Checked = false;
            }
        }

        private void radBtnTimeOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnTimeOpen.Checked)
            {
                radBtnHitOpen.Checked = false;
            }

        }

        /// <summary>
        /// Manual span mode disables the ascending and descending pair but keeps their checked
        /// state. saveOpeningMode tests the manual button first, so that state is ignored.
        /// </summary>
        private void radBtnSpanLotteryManually_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnSpanLotteryManually.Checked)
            {
                radBtnSpanLotteryAuto.Checked = false;

                radAutoOpenInsc.Enabled = false;
                radAutoOpenDesc.Enabled = false;

            }
        }

        /// <summary>
        /// Auto span mode re-enables the order pair. If neither order button is checked,
        /// saveOpeningMode saves "autoInsc".
        /// </summary>
        private void radBtnSpanLotteryAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnSpanLotteryAuto.Checked)
            {
                radBtnSpanLotteryManually.Checked = false;
                radAutoOpenInsc.Enabled = true;
                radAutoOpenDesc.Enabled = true;
            }

        }

        /// <summary>
        /// Keeps ascending and descending exclusive. Unchecking the other one fires its handler,
        /// which then does nothing.
        /// </summary>
        private void radAutoOpenInsc_CheckedChanged(object sender, EventArgs e)
        {
            if (radAutoOpenInsc.Checked)
            {
                radAutoOpenDesc.Checked = false;
            }
        }

        private void radAutoOpenDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (radAutoOpenDesc.Checked)
            {
                radAutoOpenInsc.Checked = false;
            }
        }



        #endregion

        #region "保存配置参数方法"
        //保存界面背景图片至配置文件
        private void saveConfigBackImg()
        {
            // Writes each non-empty background path and the title text into the text node of its
            // element, then saves the file. SelectSingleNode on text() finds nothing for an empty
            // element, so each element written here must already hold text in Settings.xml.
            XmlDocument doc = new XmlDocument();

            doc.Load("../../Settings.xml");



            XmlNode xNode;

            //保存换奖号框的背景图片至Settings.xml
            if (txtSet2.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/binBack/text()");
                xNode.Value = txtSet2.Text.ToString();
            }



            //保存换主窗体的背景图片至Settings.xml
            if (txtSet1.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/formBack/text()");
                xNode.Value = txtSet1.Text.ToString();
            }

            //保存换图片框的背景图片至Settings.xml 
            if (txtSet3.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/frameBack/text()");
                xNode.Value= txtSet3.Text.ToString();
                // The frame background is also loaded straight into FormMain._backGroundFrameImg
                // from the saved path.
                _mainForm._backGroundFrameImg = Image.FromFile(xNode.Value, true);

            }

            //保存换抽奖说明的背景图片至Settings.xml
            if (_mainForm._lotMode == FormMain.LotteryMode.Photo)
            {
                // Photo mode saves the number bar background to idBack; number mode saves the
                // pure-number background to pureNumLotteryBackImg. The other element keeps its old
                // value.
                if (txtSet5.Text.ToString() != "")
                {
                    xNode = doc.SelectSingleNode("//settings/idBack/text()");
                    xNode.Value = txtSet5.Text.ToString();
                }
            }
            else if (txtRollingBackPureNumMode.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/pureNumLotteryBackImg/text()");
                xNode.Value = txtRollingBackPureNumMode.Text.ToString();
            }

            // A blank or whitespace-only title is not written, so the previous title stays in the
            // file.
            if (txtTipContent.Text.ToString().Trim() != "")
            {
                xNode = doc.SelectSingleNode("//settings/gameTitleContent/text()");
                xNode.Value = txtTipContent.Text.ToString();
            }
               
            if (cbxDisplayInTwoLine.Checked && txtTipContentLine2.Text.ToString().Trim() != "")
            {
                xNode = doc.SelectSingleNode("//settings/gameTitleContentLine2/text()");
                xNode.Value = txtTipContentLine2.Text.ToString();
            }
            else
            {
                xNode = doc.SelectSingleNode("//settings/gameTitleContentLine2/text()");
                xNode.Value = "null";
            }




            //保存奖号框显示方式至Settings.xml
            bool needReload=false;
            // Standard mode writes "0" and wide writes "1". needReload is set only when the stored
            // value was the other one, for example stored "1" with standard checked.
            if (radBtnStandardMode.Checked)
            {
                //如果选择的模式跟配置文档中的相关参数不同，则需要重新加载
                xNode = doc.SelectSingleNode("//settings/lblBinMode/text()");
                if (xNode.Value == "1")
                {
                    needReload = true;
                }
                xNode.Value = "0";
              
            }
            else
            {
                //如果选择的模式跟配置文档中的相关参数不同，则需要重新加载
                xNode = doc.SelectSingleNode("//settings/lblBinMode/text()");
                if (xNode.Value == "0")
                {
                    needReload = true;
                }
                xNode.Value = "1";
            }

            //保存配置到文件中
            doc.Save("../../Settings.xml");

            //如果选择的模式跟配置文档中的相关参数不同，则重新加载
            if (needReload)
            {
                // Runs after doc.Save, so the reload sees the new lblBinMode.
                _mainForm._resolution.reloadAfterLotterybinWideChanged();
            }

        }

        //保存音乐项设置至配置文件
        private void saveMusicConfig()
        {
            // Writes the three non-empty WAV paths. It loads the file fresh, so it sees what
            // saveConfigBackImg has just saved.
            XmlDocument doc = new XmlDocument();

            doc.Load("../../Settings.xml");

            XmlNode xNode;


            //保存换滚动音乐声音配置至Settings.xml
            if (txtMusicRound.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/musicRound/text()");
                xNode.Value = txtMusicRound.Text.ToString();
            }


            

            //保存换抽奖约音乐声音配置至Settings.xml
            if (txtMusicBack.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/musicBack/text()");
                xNode.Value = txtMusicBack.Text.ToString();
            }


            //保存换中奖提示声音配置至Settings.xml
            if (txtMusicBingle.Text.ToString() != "")
            {
                xNode = doc.SelectSingleNode("//settings/musicBingle/text()");
                xNode.Value = txtMusicBingle.Text.ToString();
            }

            //保存配置到文件中
            doc.Save("../../Settings.xml");

        }

        //保存开奖效果设置至配置文件
        private void saveOpeningEffect()
        {
            // Photo mode writes the GIF path, the effect, both speeds, the photo count and the
            // rolling image folder. Number mode writes only the pure-number speed and size style.
            // Each value also goes straight into FormMain's fields.
            if (_mainForm._lotMode == FormMain.LotteryMode.Photo)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load("../../Settings.xml");

                XmlNode xNode;

                if (txtSet4.Text.ToString() != "")
                {
                    xNode = doc.SelectSingleNode("//settings/lottery/text()");
                    xNode.Value = txtSet4.Text.ToString();
                }
  

                //保存开奖滚动方式至Settings.xml
                xNode = doc.SelectSingleNode("//settings/openingEffectWithPhotoes/text()");
                // The effect node and FormMain change only when the checked effect differs from
                // FormMain's current one. The photo or rolling image arrays are therefore rebuilt
                // only on an actual change.
                if (radBtnOpeningEffect_GIF.Checked)
                {
                    if (_mainForm._openingEffectMode != FormMain.OpenPhotoEffect.GIF)
                    {
                        xNode.Value = FormMain.OpenPhotoEffect.GIF.ToString();
                        _mainForm._openingEffectMode = FormMain.OpenPhotoEffect.GIF;
                    }


                    
                }
                else if (radBtnOpeningEffect_PhotoSwitch.Checked)
                {
                    if (_mainForm._openingEffectMode != FormMain.OpenPhotoEffect.PhotoSwitch)
                    {
                        xNode.Value = FormMain.OpenPhotoEffect.PhotoSwitch.ToString();

                        //打断正在进行的抽奖动画
                        _mainForm._openingEffectMode = FormMain.OpenPhotoEffect.PhotoSwitch;

                        //根据具体采用的照片切换方式分配照片序列好搜集照片
                        _mainForm.initPhotoesArray(true, 0);
                    }
                }
                else if (radBtnOpeningEffect_ImageSwitch.Checked)
                {
                    if (_mainForm._openingEffectMode != FormMain.OpenPhotoEffect.ImageSwitch)
                    {
                        xNode.Value = FormMain.OpenPhotoEffect.ImageSwitch.ToString();
                        _mainForm._openingEffectMode = FormMain.OpenPhotoEffect.ImageSwitch;
                        _mainForm.initRollingImgArray(true, 0);

                    }
                }


                 //保存开奖栏滚动速度至Settings.xml
                xNode = doc.SelectSingleNode("//settings/openingEffectSpeed/text()");
                // Indexes 0 to 4 become 30, 50, 80, 130 or 200, the values the constructor maps
                // back. With no selection neither the node nor FormMain changes.
                if (cbxOpeningEffectSpeed.SelectedIndex == 0)
                {
                    xNode.Value = "30";
                    _mainForm._openingEffectSpeed = 30;
                }
                else if (cbxOpeningEffectSpeed.SelectedIndex == 1)
                {
                    xNode.Value = "50";
                    _mainForm._openingEffectSpeed = 50;
                }
                else if (cbxOpeningEffectSpeed.SelectedIndex == 2)
                {
                    xNode.Value = "80";
                    _mainForm._openingEffectSpeed = 80;
                }
                else if (cbxOpeningEffectSpeed.SelectedIndex == 3)
                {
                    xNode.Value = "130";
                    _mainForm._openingEffectSpeed = 130;
                }
                else if (cbxOpeningEffectSpeed.SelectedIndex == 4)
                {
                    xNode.Value = "200";
                    _mainForm._openingEffectSpeed = 200;
                }


                //保存换指定人员个数刷新率至Settings.xml
                if (txtSwitchLeastPhoto.Text.ToString() != "")
                {
                    xNode = doc.SelectSingleNode("//settings/openingLeastPhoto/text()");
                    xNode.Value = txtSwitchLeastPhoto.Text.ToString();

                    // linkLblOk_LinkClicked has refused a non-numeric entry before anything was
                    // saved.
                    _mainForm._openingLeastPhoto = Convert.ToInt32(xNode.Value);
                }


                //保存滚动小图所在的路径至Settings.xml
                if (txtRollingImgFolder.Text.ToString() != "")
                {
                    // The folder box is filled only by btnBrowseFolder_Click, which accepts only a
                    // folder that holds at least one image file.
                    xNode = doc.SelectSingleNode("//settings/rollImg/text()");
                    xNode.Value = txtRollingImgFolder.Text.ToString();
                  
                }

                //保存滚动小图的滚动速度
                xNode = doc.SelectSingleNode("//settings/rollingImgSpeed/text()");
                // Same index-to-interval mapping for the rolling small images.
                if (cbxRollingImg.SelectedIndex == 0)
                {
                    xNode.Value = "30";
                    _mainForm._rollingImgSpeed = 30;
                }
                else if (cbxRollingImg.SelectedIndex == 1)
                {
                    xNode.Value = "50";
                    _mainForm._rollingImgSpeed = 50;
                }
                else if (cbxRollingImg.SelectedIndex == 2)
                {
                    xNode.Value = "80";
                    _mainForm._rollingImgSpeed = 80;

                }
                else if (cbxRollingImg.SelectedIndex == 3)
                {
                    xNode.Value = "130";
                    _mainForm._rollingImgSpeed = 130;

                }
                else if (cbxRollingImg.SelectedIndex == 4)
                {
                    xNode.Value = "200";
                    _mainForm._rollingImgSpeed = 200;
                }

                //保存配置到文件中
                doc.Save("../../Settings.xml");
            }
            else
            {
                XmlDocument docPureNumMode = new XmlDocument();
                docPureNumMode.Load("../../Settings.xml");

                // In number mode only this node and the size style are saved. The GIF, effect and
                // photo-count controls are not read.
                XmlNode xPureNumModeNode = docPureNumMode.SelectSingleNode("//settings/pureNumLotteryRollingSpeed/text()");
                if (cbxPureNumRollingSpeed.SelectedIndex == 0)
                {
                    xPureNumModeNode.Value = "30";
                    _mainForm._pureModeRollingNumSpeed = 30;
                }
                else if (cbxPureNumRollingSpeed.SelectedIndex == 1)
                {
                    xPureNumModeNode.Value = "50";
                    _mainForm._pureModeRollingNumSpeed = 50;
                }
                else if (cbxPureNumRollingSpeed.SelectedIndex == 2)
                {
                    xPureNumModeNode.Value = "80";
                    _mainForm._pureModeRollingNumSpeed = 80;
                }
                else if (cbxPureNumRollingSpeed.SelectedIndex == 3)
                {
                    xPureNumModeNode.Value = "130";
                    _mainForm._pureModeRollingNumSpeed = 130;
                }
                else if (cbxPureNumRollingSpeed.SelectedIndex == 4)
                {
                    xPureNumModeNode.Value = "200";
                    _mainForm._pureModeRollingNumSpeed = 200;
                }


                //保存滚动纯数字抽奖指定的背景图片

                //根据配置选项判断指定了那种显示尺寸的类型
                int pureModeLotteryBackImgSizeStyle = 0;
                // Size codes 0 to 3 pair with label sizes 200x60, 400x120, 220x50 and 440x100.
                // With none checked, code 0 and 200x60 are used.
                Size LblIDSize = new Size(200, 60);
                if (radBtnPureNumMode_StandardSize.Checked)
                {
                    pureModeLotteryBackImgSizeStyle = 0;
                    LblIDSize = new Size(200, 60);
                }
                else if (radBtnPureNumMode_LargeSize.Checked)
                {
                    pureModeLotteryBackImgSizeStyle = 1;
                    LblIDSize = new Size(400, 120);
                }
                else if (radBtnPureNumMode_WideSize.Checked)
                {
                    pureModeLotteryBackImgSizeStyle = 2;
                    LblIDSize = new Size(220, 50);
                }
                else if (radBtnPureNumMode_LargeAndWideSize.Checked)
                {
                    pureModeLotteryBackImgSizeStyle = 3;
                    LblIDSize = new Size(440, 100);
                }

                xPureNumModeNode = docPureNumMode.SelectSingleNode("//settings/pureNumLotteryBackSizeStyle/text()");
                xPureNumModeNode.Value = pureModeLotteryBackImgSizeStyle.ToString();
                // FormMain gets the size, the background path and the code before the file is
                // saved.
                _mainForm.adjustLblID_PureMode(LblIDSize, txtRollingBackPureNumMode.Text, pureModeLotteryBackImgSizeStyle);

                docPureNumMode.Save("../../Settings.xml");
            }
        }

        //保存开奖方式设置至配置文件
        private void saveOpeningMode()
        {
           
            XmlDocument doc = new XmlDocument();

            doc.Load("../../Settings.xml");


            //保存开奖栏数字滚动方式
            

            XmlNode xNode = doc.SelectSingleNode("//settings/stopLotteryMode/text()");

            // Hit checked writes "manual"; every other state writes "auto", both to the file and
            // to FormMain.
            if (radBtnHitOpen.Checked)
            {
                xNode.Value = "manual";
                _mainForm._stopLotteryMode = "manual";
            }
            else
            {
                xNode.Value = "auto";
                _mainForm._stopLotteryMode = "auto";
            }

            //保存连续开奖方式
            xNode = doc.SelectSingleNode("//settings/spanLotteryTypeMode/text()");
            
            // Set when the stored span mode differs from the new one, for example "manual" stored
            // and descending chosen.
            bool needClear=false;

            // Manual is tested first, then descending. Any other state, including auto with
            // neither order checked, saves "autoInsc".
            if (radBtnSpanLotteryManually.Checked)
            {
                if (xNode.Value != "manual")
                {
                    needClear = true;
                }

                xNode.Value = "manual";
                _mainForm._spanLotteryMode = "manual";
            }
            else if (radAutoOpenDesc.Checked)
            {
                if (xNode.Value != "autoDesc")
                {
                    needClear = true;

                }

                xNode.Value = "autoDesc";
                _mainForm._spanLotteryMode = "autoDesc";
            }
            else
            {
                if (xNode.Value != "autoInsc")
                {
                    needClear = true;

                }

                xNode.Value = "autoInsc";
                _mainForm._spanLotteryMode = "autoInsc";
            }

            if (needClear)
            {
                // The user is asked whether FormMain.menuItem5_Click should run. Either way
                // clearLottery(true, false) runs afterwards.
                DialogResult flag = MessageBox.Show(Properties.Resources.mbxClearLotteryResultWhenChangeSpanLotteryMode, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (flag == DialogResult.Yes)
                {
                    _mainForm.menuItem5_Click(new Object(), new EventArgs());
                  
                }
                _mainForm.clearLottery(true, false);
            }


            //保存版面布局方式
     
            if (radBtnNormal.Checked)
            {
                // Any state other than normal or big landscape saves "bigPortrait", including
                // pure-number mode, where no layout button is checked.
                xNode = doc.SelectSingleNode("//settings/layoutMode/text()");
                xNode.Value = "normal";
                _mainForm._layoutMode = "normal";
            }
            else if (radBtnBigLandscape.Checked)
            {
                xNode = doc.SelectSingleNode("//settings/layoutMode/text()");
                xNode.Value = "bigLandscape";
                _mainForm._layoutMode = "bigLandscape";

            }
            else
            {
                xNode = doc.SelectSingleNode("//settings/layoutMode/text()");
                xNode.Value = "bigPortrait";
                _mainForm._layoutMode = "bigPortrait";
            }

            // The layout and mode nodes are saved before FormMain.clearScreen is called.
            doc.Save("../../Settings.xml");

            //打断其他配置操作后重画抽奖界面
            _mainForm.clearScreen();


            //保存奖项设置到数据库lotteryType表
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");


            // One UPDATE per grid row, matched on name, with enter count and interval sent as
            // strings. Rows are read by position in the original SELECT order.
            DataTable dtTemp = (DataTable)dGridType.DataSource;
            for (int i = 0; i < dtTemp.Rows.Count;i++ )
            {
                // With ? placeholders the values bind by position. enterNumber, timeInterval and
                // name must therefore be added in that order.
                string sql = "UPDATE [lotteryType] SET [enterNumber]=?,[timeInterval]=? WHERE [name]=?";

                DbCommand cmd = db.GetSqlStringCommand(sql);
                db.AddInParameter(cmd, "enterNumber", DbType.String, dtTemp.Rows[i][1].ToString());
                db.AddInParameter(cmd, "timeInterval", DbType.String, dtTemp.Rows[i][2].ToString());
                db.AddInParameter(cmd, "name", DbType.String, dtTemp.Rows[i][0].ToString());

                db.ExecuteNonQuery(cmd);
            }
            
        }
        #endregion

        /// <summary>
        /// Validates first and returns with a message box at the first bad value, so nothing is
        /// saved unless every check passes. Only then do the save steps run and the form close.
        /// </summary>
        private void linkLblOk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            //数值范围校验
            DataTable dgridData=(DataTable)dGridType.DataSource ;
            
            Database db = DatabaseFactory.CreateDatabase("lotteryAccess");

            // pageNumber and totalNumber are fetched only for the range check below; the grid does
            // not show them.
            string sql = "Select [name],[pageNumber],[totalNumber] from [lotteryType]";

            DataSet ds = db.ExecuteDataSet(CommandType.Text, sql);
            
            int pageNumber;
            int totalNumber;

            int printNumber;
            int timeIntervalvalNow;

            for (int i = 0; i < dgridData.Rows.Count; i++)
            {
                // Column 1, the enter count, must be at least 0 and at most both pageNumber and
                // totalNumber of the lotteryType row with the same name. Example: page 10, total
                // 5, entered 6 is refused. A grid row with no matching name gets only the
                // lower-bound check.
                printNumber = Convert.ToInt32(dgridData.Rows[i][1]);
                if (printNumber < 0)
                {
                    MessageBox.Show(Properties.Resources.mbxIllegalEnterNumber);
                    return;
                }

                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    if (ds.Tables[0].Rows[j][0].ToString() == dgridData.Rows[i][0].ToString())
                    {
                        pageNumber = Convert.ToInt32(ds.Tables[0].Rows[j][1].ToString());
                        totalNumber = Convert.ToInt32(ds.Tables[0].Rows[j][2].ToString());
                        if (printNumber > pageNumber || printNumber > totalNumber)
                        {
                            MessageBox.Show(Properties.Resources.mbxIllegalEnterNumber);
                            return;
                        }
                        
                        break;
                    }
                }

                // Column 2, the interval, must lie between 0 and MAXTIMEINTERVAL inclusive.
                timeIntervalvalNow = Convert.ToInt32(dgridData.Rows[i][2]);
                if (timeIntervalvalNow < 0 || timeIntervalvalNow > MAXTIMEINTERVAL)
                {
                    MessageBox.Show(Properties.Resources.mbxIllegalTimeInterval);
                    return;
                }

            }

            //照片模式下保存的指定人员个数须为整数，否则什么也不保存
            int leastPhoto;
            // Checked only in photo mode and only for a non-empty box. An empty box passes and is
            // simply not saved.
            if (_mainForm._lotMode == FormMain.LotteryMode.Photo && txtSwitchLeastPhoto.Text.ToString() != "" && !int.TryParse(txtSwitchLeastPhoto.Text.ToString(), out leastPhoto))
            {
                MessageBox.Show(Properties.Resources.mbxIllegalContent);
                return;
            }



            //保存抽奖模式到配置文件

            XmlDocument doc = new XmlDocument();
            doc.Load("../../Settings.xml");

            
            XmlNode xNode;

            // The stored mode is captured before being overwritten, for the comparison after all
            // the saves.
            xNode = doc.SelectSingleNode("//settings/lotteryMode/text()");
            string oldLotteryMode = xNode.Value;
            if (_mainForm._lotMode == FormMain.LotteryMode.Number)
            {
                xNode.Value = "Number";
            }
            else
            {
                xNode.Value = "Photo";
            }


            // Every save step reloads and rewrites Settings.xml on its own. Each one reads what
            // the previous step wrote, so they run strictly one after another and share no
            // XmlDocument.
            doc.Save("../../Settings.xml");

             //保存配置到文件中
            saveConfigBackImg();

            //保存颜色设置至文件
            _mainForm.saveConfigFonts(_fontLblBin, this._fontColorLblBin,
                                       _fontNumberBar, this._fontColor_NumberBar,
                                       _fontCurrLotteryType,this._fontColor_CurrLotteryType
                                       , _fontLblTip, this._fontColor_LblTip,
                                       _fontLotteryTitle_L1, this._fontColor_LotteryTitle_L1,
                                       _fontLotteryTitle_L2, this._fontColor_LotteryTitle_L2);

            //保存音乐设置到文件
            this.saveMusicConfig();

            //保存开奖效果设置
            this.saveOpeningEffect();

            //保存开奖方式的配置
            this.saveOpeningMode();


            // When the mode changed, _lotMode is set back to the previous mode, then the FormMain
            // menu handler named for the new mode is called. That handler runs with the previous
            // mode in _lotMode.
            if (oldLotteryMode != _mainForm.getLotMode().ToString())
            {
                if (_mainForm._lotMode == FormMain.LotteryMode.Number)
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Photo;
                    
                    _mainForm.menuItem_LotMode_PickNum_Click(new Object(), new EventArgs());
                }
                else
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Number;
                    
                    _mainForm.menuItem_LotMode_Photo_Click(new Object(), new EventArgs());
                }
            }
            

            // Closing here happens only after every check passed and every save step ran.
            this.Close();
        }

        /// <summary>
        /// Cancel link: restores FormMain's lottery mode if the radio buttons changed it, then asks
        /// FormMain to undo the fonts, backgrounds and music the pickers applied live. Settings
        /// held only in this dialog's controls are dropped when it closes.
        /// </summary>
        private void linkLblCancel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            //恢复抽奖模式相关的设置

            DataSet ds = new DataSet();
            ds.ReadXml("../../Settings.xml");
            // The stored "Number" or "Photo" is compared with getLotMode's text. On a mismatch
            // _lotMode is flipped, which covers both modes.
            if (ds.Tables[0].Rows[0]["lotteryMode"].ToString() != _mainForm.getLotMode().ToString())
            {
                if (_mainForm._lotMode == FormMain.LotteryMode.Number)
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Photo;
                }
                else
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Number;
                }
            }
            
            //撤消字体和图片修改
            _mainForm.cancelFontAndBackConfig();

  

            //撤消音乐修改
            _mainForm.cancelMusicConfig(this.txtMusicRound.Text.ToString());


            this.Close();
        }


 

        /// <summary>
        /// Clicking a layout picture checks its radio button, which fires the mode handler as a
        /// direct click would.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.radBtnNormal.Checked = true;
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.radBtnBigPortrait.Checked = true;
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            this.radBtnBigLandscape.Checked = true;
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            this.radBtnPureNumMode.Checked = true;
        }

        /// <summary>
        /// Shared by the three photo layout buttons. The handler also runs when a button is
        /// unchecked, hence the Checked test. On becoming checked it switches FormMain to photo
        /// mode at once and shows the photo-only controls.
        /// </summary>
        private void radBtnPhotoMode_Checked(object sender, EventArgs e)
        {
            RadioButton rdbtn = (RadioButton)sender;
            if (rdbtn.Checked)
            {
                if (_mainForm._lotMode == FormMain.LotteryMode.Number)
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Photo;

                }
                panLotteryEffect_PhotoMode.Visible = true;
                panLotteryEffect_PureNumMode.Visible = false;

                label6.Visible = true;
                txtSet5.Visible = true;
                btnSet9.Visible = true;
                label5.Visible = true;
                btnSet8.Visible = true;
            }
        }

        /// <summary>
        /// On becoming checked, switches FormMain to number mode at once and shows the pure-number
        /// panel. Cancel restores the mode saved in the file.
        /// </summary>
        private void radBtnPureNumMode_Checked(object sender, EventArgs e)
        {
            RadioButton rdbtn = (RadioButton)sender;
            if (rdbtn.Checked)
            {
                if (_mainForm._lotMode == FormMain.LotteryMode.Photo)
                {
                    _mainForm._lotMode = FormMain.LotteryMode.Number;
                }
               
                panLotteryEffect_PureNumMode.Visible = true;
                panLotteryEffect_PhotoMode.Visible = false;

                label6.Visible = false;
                txtSet5.Visible = false;
                btnSet9.Visible = false;
                label5.Visible = false;
                btnSet8.Visible = false;
            }
        }


        /// <summary>
        /// Accepts a folder only if it holds at least one file whose lowercase extension is gif,
        /// jpg, jpeg, bmp or png. Subfolders are not searched. i == fileList.Length after the loop
        /// means no match, including an empty folder.
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string[] fileList = Directory.GetFiles(Path.GetFullPath(folderBrowserDialog1.SelectedPath));
                int i;
                for (i = 0; i < fileList.Length; i++)
                {
                    int dotPos = fileList[i].LastIndexOf('.');
                    string fileExtention = fileList[i].Substring(dotPos + 1, fileList[i].Length - dotPos - 1);
                    if (fileExtention == "gif" || fileExtention == "jpg" || fileExtention == "jpeg" || fileExtention == "bmp" || fileExtention == "png")
                    {
                        break;
                    }
                }
                if (i == fileList.Length)
                {
                    MessageBox.Show(Properties.Resources.mbxEmptyRollingImgDirSelected, Properties.Resources.tipTitleMessageBox, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.txtRollingImgFolder.Text = Path.GetFullPath(folderBrowserDialog1.SelectedPath);
              }
        }

        /// <summary>
        /// Shows or hides the second title line's label, box and font button, and switches the
        /// line-1 font button text between the two-line and one-line resource strings.
        /// </summary>
        private void cbxDisplayInTwoLine_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbxObj = (CheckBox)sender;
            if (cbxObj.Checked)
            {
                lblTipContentLine2.Visible = true;
                txtTipContentLine2.Visible = true;
                btnSetFont_LblTipsLine2.Visible = true;

                btnSetFont_LblTipsLine1.Text = Properties.Resources.tipSetLotteryTitle_TwoLineMode;
            }
            else
            {
                lblTipContentLine2.Visible = false;
                txtTipContentLine2.Visible = false;
                btnSetFont_LblTipsLine2.Visible = false;

                btnSetFont_LblTipsLine1.Text = Properties.Resources.tipSetLotteryTitle_OneLineMode;
              
            }
        }



        /// <summary>
        /// The four size pictures check their size buttons. These buttons have no handlers; their
        /// state is read only by saveOpeningEffect.
        /// </summary>
        private void picture8_Click(object sender, EventArgs e)
        {
            this.radBtnPureNumMode_LargeSize.Checked = true;
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            this.radBtnPureNumMode_StandardSize.Checked = true;
        }

        private void pictureBox9_Click(object sender, EventArgs e)
        {
            this.radBtnPureNumMode_WideSize.Checked = true;
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            this.radBtnPureNumMode_LargeAndWideSize.Checked = true;
        }


	}
}
