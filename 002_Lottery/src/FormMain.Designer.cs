namespace Lottery
{
	partial class FormMain
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItem_Files = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_BackgroundMusic = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_StartLottery = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_ViewLotteryResult = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_winnerAbscent = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_reDrawCurrWinner = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_withDrawCurrentWinner = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_ClearLotteryResult = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_PhotoSnap = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Configuration = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetLotteryType = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetParticipators = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetLotteryMode = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_LotMode_Photo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_LotMode_PickNum = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetPhotoes = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetRedList = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Options = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_RestoreDefaultSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_ImportAndExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Algorithms = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SimpleRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_TimerRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_JusticeShow = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_CompareAlgorithms = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_TestAlgorithms = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_RegisterAndBuy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Register = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_HowToRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_OnlineUpgrade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Helps = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_HelpAssistant = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Userguide = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Recommendation = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Rec_Coaditor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Rec_SpeechTimer = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_rec_BidAssist = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_rec_TableArranger = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Rec_ImageComposer = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_About = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_VisitWebSite = new System.Windows.Forms.ToolStripMenuItem();
			this.lblBin1 = new System.Windows.Forms.Label();
			this.lblBin2 = new System.Windows.Forms.Label();
			this.lblBin3 = new System.Windows.Forms.Label();
			this.lblBin4 = new System.Windows.Forms.Label();
			this.lblBin5 = new System.Windows.Forms.Label();
			this.lblBin6 = new System.Windows.Forms.Label();
			this.lblBin7 = new System.Windows.Forms.Label();
			this.lblBin8 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblID = new System.Windows.Forms.Label();
			this.lblBin9 = new System.Windows.Forms.Label();
			this.lblBin10 = new System.Windows.Forms.Label();
			this.picBoxPhotoBack = new System.Windows.Forms.PictureBox();
			this.lblTips = new System.Windows.Forms.Label();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveDl = new System.Windows.Forms.SaveFileDialog();
			this.lblCurrLottery = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rightMenu_StartLottery = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_ViewWinnerList = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Config = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_SetLotteryType = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_setLotteryPeople = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_SetLotteryMode = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_PickPhotoMode = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_PickNumMode = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_SetPhotoes = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_setRedList = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Option = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_RestoreSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_DisplayMusic = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_winnerAbsent = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_reDrawCurrentWinner = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_withDrawCurrentWinner = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_ClearLottery = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_ImportExport = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_ImportLotteryPeople = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_ExportLotteryResult = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_photoSnap = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_LotteryAlgo = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_SimpRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_TimerRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Equity = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_CompareAlgorithms = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_TestAlgorithms = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_RegisterAndBuy = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Gerg = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_HowToBuy = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_OnlineUpgrade = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Helps = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_HelpAssistant = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Recommendations = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Rec_Coaditor = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Rec_SpeechTimer = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Rec_ImageComposer = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_rec_BidAssist = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_rec_TableArranger = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_About = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_VisitWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_DisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.rightMenu_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.picBoxPhotoFront = new System.Windows.Forms.PictureBox();
			this.lblPartyName_line1 = new System.Windows.Forms.Label();
			this.lblPartyName_line2 = new System.Windows.Forms.Label();
			this.btnControlLottery = new Lottery.myButtons();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPhotoBack)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPhotoFront)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.AccessibleDescription = null;
			this.toolStripContainer1.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.BottomToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.BottomToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
			this.toolStripContainer1.BottomToolStripPanel.Font = null;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.AccessibleDescription = null;
			this.toolStripContainer1.ContentPanel.AccessibleName = null;
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.BackgroundImage = null;
			this.toolStripContainer1.ContentPanel.Font = null;
			this.toolStripContainer1.Font = null;
			// 
			// toolStripContainer1.LeftToolStripPanel
			// 
			this.toolStripContainer1.LeftToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.LeftToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.LeftToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
			this.toolStripContainer1.LeftToolStripPanel.Font = null;
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.RightToolStripPanel
			// 
			this.toolStripContainer1.RightToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.RightToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.RightToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
			this.toolStripContainer1.RightToolStripPanel.Font = null;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.AccessibleDescription = null;
			this.toolStripContainer1.TopToolStripPanel.AccessibleName = null;
			this.toolStripContainer1.TopToolStripPanel.BackgroundImage = null;
			resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
			this.toolStripContainer1.TopToolStripPanel.Font = null;
			// 
			// menuStrip1
			// 
			this.menuStrip1.AccessibleDescription = null;
			this.menuStrip1.AccessibleName = null;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.BackgroundImage = null;
			this.menuStrip1.Font = null;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Files,
            this.menuItem_Configuration,
            this.menuItem_ImportAndExport,
            this.menuItem_Algorithms,
            this.menuItem_JusticeShow,
            this.menuItem_RegisterAndBuy,
            this.menuItem_Helps});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// menuItem_Files
			// 
			this.menuItem_Files.AccessibleDescription = null;
			this.menuItem_Files.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Files, "menuItem_Files");
			this.menuItem_Files.BackgroundImage = null;
			this.menuItem_Files.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_BackgroundMusic,
            this.menuItem_StartLottery,
            this.menuItem_ViewLotteryResult,
            this.menuItem_winnerAbscent,
            this.menuItem_ClearLotteryResult,
            this.menuItem_PhotoSnap,
            this.menuItem_Quit});
			this.menuItem_Files.Name = "menuItem_Files";
			this.menuItem_Files.ShortcutKeyDisplayString = null;
			// 
			// menuItem_BackgroundMusic
			// 
			this.menuItem_BackgroundMusic.AccessibleDescription = null;
			this.menuItem_BackgroundMusic.AccessibleName = null;
			resources.ApplyResources(this.menuItem_BackgroundMusic, "menuItem_BackgroundMusic");
			this.menuItem_BackgroundMusic.BackgroundImage = null;
			this.menuItem_BackgroundMusic.Name = "menuItem_BackgroundMusic";
			this.menuItem_BackgroundMusic.ShortcutKeyDisplayString = null;
			this.menuItem_BackgroundMusic.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem_StartLottery
			// 
			this.menuItem_StartLottery.AccessibleDescription = null;
			this.menuItem_StartLottery.AccessibleName = null;
			resources.ApplyResources(this.menuItem_StartLottery, "menuItem_StartLottery");
			this.menuItem_StartLottery.BackgroundImage = null;
			this.menuItem_StartLottery.Name = "menuItem_StartLottery";
			this.menuItem_StartLottery.ShortcutKeyDisplayString = null;
			this.menuItem_StartLottery.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem_ViewLotteryResult
			// 
			this.menuItem_ViewLotteryResult.AccessibleDescription = null;
			this.menuItem_ViewLotteryResult.AccessibleName = null;
			resources.ApplyResources(this.menuItem_ViewLotteryResult, "menuItem_ViewLotteryResult");
			this.menuItem_ViewLotteryResult.BackgroundImage = null;
			this.menuItem_ViewLotteryResult.Name = "menuItem_ViewLotteryResult";
			this.menuItem_ViewLotteryResult.ShortcutKeyDisplayString = null;
			this.menuItem_ViewLotteryResult.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem_winnerAbscent
			// 
			this.menuItem_winnerAbscent.AccessibleDescription = null;
			this.menuItem_winnerAbscent.AccessibleName = null;
			resources.ApplyResources(this.menuItem_winnerAbscent, "menuItem_winnerAbscent");
			this.menuItem_winnerAbscent.BackgroundImage = null;
			this.menuItem_winnerAbscent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_reDrawCurrWinner,
            this.menuItem_withDrawCurrentWinner});
			this.menuItem_winnerAbscent.Name = "menuItem_winnerAbscent";
			this.menuItem_winnerAbscent.ShortcutKeyDisplayString = null;
			// 
			// menuItem_reDrawCurrWinner
			// 
			this.menuItem_reDrawCurrWinner.AccessibleDescription = null;
			this.menuItem_reDrawCurrWinner.AccessibleName = null;
			resources.ApplyResources(this.menuItem_reDrawCurrWinner, "menuItem_reDrawCurrWinner");
			this.menuItem_reDrawCurrWinner.BackgroundImage = null;
			this.menuItem_reDrawCurrWinner.Name = "menuItem_reDrawCurrWinner";
			this.menuItem_reDrawCurrWinner.ShortcutKeyDisplayString = null;
			this.menuItem_reDrawCurrWinner.Click += new System.EventHandler(this.menuItem_reDrawCurrWinner_Click);
			// 
			// menuItem_withDrawCurrentWinner
			// 
			this.menuItem_withDrawCurrentWinner.AccessibleDescription = null;
			this.menuItem_withDrawCurrentWinner.AccessibleName = null;
			resources.ApplyResources(this.menuItem_withDrawCurrentWinner, "menuItem_withDrawCurrentWinner");
			this.menuItem_withDrawCurrentWinner.BackgroundImage = null;
			this.menuItem_withDrawCurrentWinner.Name = "menuItem_withDrawCurrentWinner";
			this.menuItem_withDrawCurrentWinner.ShortcutKeyDisplayString = null;
			this.menuItem_withDrawCurrentWinner.Click += new System.EventHandler(this.menuItem_withDrawCurrentWinner_Click);
			// 
			// menuItem_ClearLotteryResult
			// 
			this.menuItem_ClearLotteryResult.AccessibleDescription = null;
			this.menuItem_ClearLotteryResult.AccessibleName = null;
			resources.ApplyResources(this.menuItem_ClearLotteryResult, "menuItem_ClearLotteryResult");
			this.menuItem_ClearLotteryResult.BackgroundImage = null;
			this.menuItem_ClearLotteryResult.Name = "menuItem_ClearLotteryResult";
			this.menuItem_ClearLotteryResult.ShortcutKeyDisplayString = null;
			this.menuItem_ClearLotteryResult.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem_PhotoSnap
			// 
			this.menuItem_PhotoSnap.AccessibleDescription = null;
			this.menuItem_PhotoSnap.AccessibleName = null;
			resources.ApplyResources(this.menuItem_PhotoSnap, "menuItem_PhotoSnap");
			this.menuItem_PhotoSnap.BackgroundImage = null;
			this.menuItem_PhotoSnap.Name = "menuItem_PhotoSnap";
			this.menuItem_PhotoSnap.ShortcutKeyDisplayString = null;
			this.menuItem_PhotoSnap.Click += new System.EventHandler(this.photoSnapMenuItem_Click);
			// 
			// menuItem_Quit
			// 
			this.menuItem_Quit.AccessibleDescription = null;
			this.menuItem_Quit.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Quit, "menuItem_Quit");
			this.menuItem_Quit.BackgroundImage = null;
			this.menuItem_Quit.Name = "menuItem_Quit";
			this.menuItem_Quit.ShortcutKeyDisplayString = null;
			this.menuItem_Quit.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem_Configuration
			// 
			this.menuItem_Configuration.AccessibleDescription = null;
			this.menuItem_Configuration.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Configuration, "menuItem_Configuration");
			this.menuItem_Configuration.BackgroundImage = null;
			this.menuItem_Configuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_SetLotteryType,
            this.menuItem_SetParticipators,
            this.menuItem_SetLotteryMode,
            this.menuItem_SetPhotoes,
            this.menuItem_SetRedList,
            this.menuItem_Options,
            this.menuItem_RestoreDefaultSettings});
			this.menuItem_Configuration.Name = "menuItem_Configuration";
			this.menuItem_Configuration.ShortcutKeyDisplayString = null;
			// 
			// menuItem_SetLotteryType
			// 
			this.menuItem_SetLotteryType.AccessibleDescription = null;
			this.menuItem_SetLotteryType.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SetLotteryType, "menuItem_SetLotteryType");
			this.menuItem_SetLotteryType.BackgroundImage = null;
			this.menuItem_SetLotteryType.Name = "menuItem_SetLotteryType";
			this.menuItem_SetLotteryType.ShortcutKeyDisplayString = null;
			this.menuItem_SetLotteryType.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem_SetParticipators
			// 
			this.menuItem_SetParticipators.AccessibleDescription = null;
			this.menuItem_SetParticipators.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SetParticipators, "menuItem_SetParticipators");
			this.menuItem_SetParticipators.BackgroundImage = null;
			this.menuItem_SetParticipators.Name = "menuItem_SetParticipators";
			this.menuItem_SetParticipators.ShortcutKeyDisplayString = null;
			this.menuItem_SetParticipators.Click += new System.EventHandler(this.menuItem25_Click_1);
			// 
			// menuItem_SetLotteryMode
			// 
			this.menuItem_SetLotteryMode.AccessibleDescription = null;
			this.menuItem_SetLotteryMode.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SetLotteryMode, "menuItem_SetLotteryMode");
			this.menuItem_SetLotteryMode.BackgroundImage = null;
			this.menuItem_SetLotteryMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_LotMode_Photo,
            this.menuItem_LotMode_PickNum});
			this.menuItem_SetLotteryMode.Name = "menuItem_SetLotteryMode";
			this.menuItem_SetLotteryMode.ShortcutKeyDisplayString = null;
			// 
			// menuItem_LotMode_Photo
			// 
			this.menuItem_LotMode_Photo.AccessibleDescription = null;
			this.menuItem_LotMode_Photo.AccessibleName = null;
			resources.ApplyResources(this.menuItem_LotMode_Photo, "menuItem_LotMode_Photo");
			this.menuItem_LotMode_Photo.BackgroundImage = null;
			this.menuItem_LotMode_Photo.Checked = true;
			this.menuItem_LotMode_Photo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuItem_LotMode_Photo.Name = "menuItem_LotMode_Photo";
			this.menuItem_LotMode_Photo.ShortcutKeyDisplayString = null;
			this.menuItem_LotMode_Photo.Click += new System.EventHandler(this.menuItem_LotMode_Photo_Click);
			// 
			// menuItem_LotMode_PickNum
			// 
			this.menuItem_LotMode_PickNum.AccessibleDescription = null;
			this.menuItem_LotMode_PickNum.AccessibleName = null;
			resources.ApplyResources(this.menuItem_LotMode_PickNum, "menuItem_LotMode_PickNum");
			this.menuItem_LotMode_PickNum.BackgroundImage = null;
			this.menuItem_LotMode_PickNum.Name = "menuItem_LotMode_PickNum";
			this.menuItem_LotMode_PickNum.ShortcutKeyDisplayString = null;
			this.menuItem_LotMode_PickNum.Click += new System.EventHandler(this.menuItem_LotMode_PickNum_Click);
			// 
			// menuItem_SetPhotoes
			// 
			this.menuItem_SetPhotoes.AccessibleDescription = null;
			this.menuItem_SetPhotoes.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SetPhotoes, "menuItem_SetPhotoes");
			this.menuItem_SetPhotoes.BackgroundImage = null;
			this.menuItem_SetPhotoes.Name = "menuItem_SetPhotoes";
			this.menuItem_SetPhotoes.ShortcutKeyDisplayString = null;
			this.menuItem_SetPhotoes.Click += new System.EventHandler(this.menuItemSetPhotoes_Click);
			// 
			// menuItem_SetRedList
			// 
			this.menuItem_SetRedList.AccessibleDescription = null;
			this.menuItem_SetRedList.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SetRedList, "menuItem_SetRedList");
			this.menuItem_SetRedList.BackgroundImage = null;
			this.menuItem_SetRedList.Name = "menuItem_SetRedList";
			this.menuItem_SetRedList.ShortcutKeyDisplayString = null;
			this.menuItem_SetRedList.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// menuItem_Options
			// 
			this.menuItem_Options.AccessibleDescription = null;
			this.menuItem_Options.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Options, "menuItem_Options");
			this.menuItem_Options.BackgroundImage = null;
			this.menuItem_Options.Name = "menuItem_Options";
			this.menuItem_Options.ShortcutKeyDisplayString = null;
			this.menuItem_Options.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem_RestoreDefaultSettings
			// 
			this.menuItem_RestoreDefaultSettings.AccessibleDescription = null;
			this.menuItem_RestoreDefaultSettings.AccessibleName = null;
			resources.ApplyResources(this.menuItem_RestoreDefaultSettings, "menuItem_RestoreDefaultSettings");
			this.menuItem_RestoreDefaultSettings.BackgroundImage = null;
			this.menuItem_RestoreDefaultSettings.Name = "menuItem_RestoreDefaultSettings";
			this.menuItem_RestoreDefaultSettings.ShortcutKeyDisplayString = null;
			this.menuItem_RestoreDefaultSettings.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// menuItem_ImportAndExport
			// 
			this.menuItem_ImportAndExport.AccessibleDescription = null;
			this.menuItem_ImportAndExport.AccessibleName = null;
            resources.ApplyResources(this.menuItem_ImportAndExport, "menuItem_ImportAndExport");
			this.menuItem_ImportAndExport.BackgroundImage = null;
			this.menuItem_ImportAndExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Import,
            this.menuItem_Export});
			this.menuItem_ImportAndExport.Name = "menuItem_ImportAndExport";
			this.menuItem_ImportAndExport.ShortcutKeyDisplayString = null;
			// 
			// menuItem_Import
			// 
			this.menuItem_Import.AccessibleDescription = null;
			this.menuItem_Import.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Import, "menuItem_Import");
			this.menuItem_Import.BackgroundImage = null;
			this.menuItem_Import.Name = "menuItem_Import";
			this.menuItem_Import.ShortcutKeyDisplayString = null;
			this.menuItem_Import.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem_Export
			// 
			this.menuItem_Export.AccessibleDescription = null;
			this.menuItem_Export.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Export, "menuItem_Export");
			this.menuItem_Export.BackgroundImage = null;
			this.menuItem_Export.Name = "menuItem_Export";
			this.menuItem_Export.ShortcutKeyDisplayString = null;
			this.menuItem_Export.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem_Algorithms
			// 
			this.menuItem_Algorithms.AccessibleDescription = null;
			this.menuItem_Algorithms.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Algorithms, "menuItem_Algorithms");
			this.menuItem_Algorithms.BackgroundImage = null;
			this.menuItem_Algorithms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_SimpleRandom,
            this.menuItem_TimerRandom});
			this.menuItem_Algorithms.Name = "menuItem_Algorithms";
			this.menuItem_Algorithms.ShortcutKeyDisplayString = null;
			// 
			// menuItem_SimpleRandom
			// 
			this.menuItem_SimpleRandom.AccessibleDescription = null;
			this.menuItem_SimpleRandom.AccessibleName = null;
			resources.ApplyResources(this.menuItem_SimpleRandom, "menuItem_SimpleRandom");
			this.menuItem_SimpleRandom.BackgroundImage = null;
			this.menuItem_SimpleRandom.Checked = true;
			this.menuItem_SimpleRandom.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuItem_SimpleRandom.Name = "menuItem_SimpleRandom";
			this.menuItem_SimpleRandom.ShortcutKeyDisplayString = null;
			this.menuItem_SimpleRandom.Click += new System.EventHandler(this.randomChoice_Click);
			// 
			// menuItem_TimerRandom
			// 
			this.menuItem_TimerRandom.AccessibleDescription = null;
			this.menuItem_TimerRandom.AccessibleName = null;
			resources.ApplyResources(this.menuItem_TimerRandom, "menuItem_TimerRandom");
			this.menuItem_TimerRandom.BackgroundImage = null;
			this.menuItem_TimerRandom.Name = "menuItem_TimerRandom";
			this.menuItem_TimerRandom.ShortcutKeyDisplayString = null;
			this.menuItem_TimerRandom.Click += new System.EventHandler(this.randomChoice_Click);
			// 
			// menuItem_JusticeShow
			// 
			this.menuItem_JusticeShow.AccessibleDescription = null;
			this.menuItem_JusticeShow.AccessibleName = null;
			resources.ApplyResources(this.menuItem_JusticeShow, "menuItem_JusticeShow");
			this.menuItem_JusticeShow.BackgroundImage = null;
			this.menuItem_JusticeShow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_CompareAlgorithms,
            this.menuItem_TestAlgorithms});
			this.menuItem_JusticeShow.Name = "menuItem_JusticeShow";
			this.menuItem_JusticeShow.ShortcutKeyDisplayString = null;
			// 
			// menuItem_CompareAlgorithms
			// 
			this.menuItem_CompareAlgorithms.AccessibleDescription = null;
			this.menuItem_CompareAlgorithms.AccessibleName = null;
            resources.ApplyResources(this.menuItem_CompareAlgorithms, "menuItem_CompareAlgorithms");
			this.menuItem_CompareAlgorithms.BackgroundImage = null;
			this.menuItem_CompareAlgorithms.Name = "menuItem_CompareAlgorithms";
			this.menuItem_CompareAlgorithms.ShortcutKeyDisplayString = null;
			this.menuItem_CompareAlgorithms.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// menuItem_TestAlgorithms
			// 
			this.menuItem_TestAlgorithms.AccessibleDescription = null;
			this.menuItem_TestAlgorithms.AccessibleName = null;
			resources.ApplyResources(this.menuItem_TestAlgorithms, "menuItem_TestAlgorithms");
			this.menuItem_TestAlgorithms.BackgroundImage = null;
			this.menuItem_TestAlgorithms.Name = "menuItem_TestAlgorithms";
			this.menuItem_TestAlgorithms.ShortcutKeyDisplayString = null;
			this.menuItem_TestAlgorithms.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// menuItem_RegisterAndBuy
			// 
			this.menuItem_RegisterAndBuy.AccessibleDescription = null;
			this.menuItem_RegisterAndBuy.AccessibleName = null;
			resources.ApplyResources(this.menuItem_RegisterAndBuy, "menuItem_RegisterAndBuy");
			this.menuItem_RegisterAndBuy.BackgroundImage = null;
			this.menuItem_RegisterAndBuy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Register,
            this.menuItem_HowToRegister,
            this.menuItem_OnlineUpgrade});
			this.menuItem_RegisterAndBuy.Name = "menuItem_RegisterAndBuy";
			this.menuItem_RegisterAndBuy.ShortcutKeyDisplayString = null;
			// 
			// menuItem_Register
			// 
			this.menuItem_Register.AccessibleDescription = null;
			this.menuItem_Register.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Register, "menuItem_Register");
			this.menuItem_Register.BackgroundImage = null;
			this.menuItem_Register.Name = "menuItem_Register";
			this.menuItem_Register.ShortcutKeyDisplayString = null;
			this.menuItem_Register.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem_HowToRegister
			// 
			this.menuItem_HowToRegister.AccessibleDescription = null;
			this.menuItem_HowToRegister.AccessibleName = null;
			resources.ApplyResources(this.menuItem_HowToRegister, "menuItem_HowToRegister");
			this.menuItem_HowToRegister.BackgroundImage = null;
			this.menuItem_HowToRegister.Name = "menuItem_HowToRegister";
			this.menuItem_HowToRegister.ShortcutKeyDisplayString = null;
			this.menuItem_HowToRegister.Click += new System.EventHandler(this.menuItem35_Click);
			// 
			// menuItem_OnlineUpgrade
			// 
			this.menuItem_OnlineUpgrade.AccessibleDescription = null;
			this.menuItem_OnlineUpgrade.AccessibleName = null;
			resources.ApplyResources(this.menuItem_OnlineUpgrade, "menuItem_OnlineUpgrade");
			this.menuItem_OnlineUpgrade.BackgroundImage = null;
			this.menuItem_OnlineUpgrade.Name = "menuItem_OnlineUpgrade";
			this.menuItem_OnlineUpgrade.ShortcutKeyDisplayString = null;
			this.menuItem_OnlineUpgrade.Click += new System.EventHandler(this.menuItem34_Click);
			// 
			// menuItem_Helps
			// 
			this.menuItem_Helps.AccessibleDescription = null;
			this.menuItem_Helps.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Helps, "menuItem_Helps");
			this.menuItem_Helps.BackgroundImage = null;
			this.menuItem_Helps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_HelpAssistant,
            this.menuItem_HelpManual,
            this.menuItem_Userguide,
            this.menuItem_Recommendation,
            this.menuItem_About,
            this.menuItem_VisitWebSite});
			this.menuItem_Helps.Name = "menuItem_Helps";
			this.menuItem_Helps.ShortcutKeyDisplayString = null;
			// 
			// menuItem_HelpAssistant
			// 
			this.menuItem_HelpAssistant.AccessibleDescription = null;
			this.menuItem_HelpAssistant.AccessibleName = null;
			resources.ApplyResources(this.menuItem_HelpAssistant, "menuItem_HelpAssistant");
			this.menuItem_HelpAssistant.BackgroundImage = null;
			this.menuItem_HelpAssistant.Name = "menuItem_HelpAssistant";
			this.menuItem_HelpAssistant.ShortcutKeyDisplayString = null;
			this.menuItem_HelpAssistant.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem_HelpManual
			// 
			this.menuItem_HelpManual.AccessibleDescription = null;
			this.menuItem_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.menuItem_HelpManual, "menuItem_HelpManual");
			this.menuItem_HelpManual.BackgroundImage = null;
			this.menuItem_HelpManual.Name = "menuItem_HelpManual";
			this.menuItem_HelpManual.ShortcutKeyDisplayString = null;
			this.menuItem_HelpManual.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem_Userguide
			// 
			this.menuItem_Userguide.AccessibleDescription = null;
			this.menuItem_Userguide.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Userguide, "menuItem_Userguide");
			this.menuItem_Userguide.BackgroundImage = null;
			this.menuItem_Userguide.Name = "menuItem_Userguide";
			this.menuItem_Userguide.ShortcutKeyDisplayString = null;
			this.menuItem_Userguide.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem_Recommendation
			// 
			this.menuItem_Recommendation.AccessibleDescription = null;
			this.menuItem_Recommendation.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Recommendation, "menuItem_Recommendation");
			this.menuItem_Recommendation.BackgroundImage = null;
			this.menuItem_Recommendation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Rec_Coaditor,
            this.menuItem_Rec_SpeechTimer,
            this.menuItem_rec_BidAssist,
            this.menuItem_rec_TableArranger,
            this.menuItem_Rec_ImageComposer});
			this.menuItem_Recommendation.Name = "menuItem_Recommendation";
			this.menuItem_Recommendation.ShortcutKeyDisplayString = null;
			// 
			// menuItem_Rec_Coaditor
			// 
			this.menuItem_Rec_Coaditor.AccessibleDescription = null;
			this.menuItem_Rec_Coaditor.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Rec_Coaditor, "menuItem_Rec_Coaditor");
			this.menuItem_Rec_Coaditor.BackgroundImage = null;
			this.menuItem_Rec_Coaditor.Name = "menuItem_Rec_Coaditor";
			this.menuItem_Rec_Coaditor.ShortcutKeyDisplayString = null;
			this.menuItem_Rec_Coaditor.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// menuItem_Rec_SpeechTimer
			// 
			this.menuItem_Rec_SpeechTimer.AccessibleDescription = null;
			this.menuItem_Rec_SpeechTimer.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Rec_SpeechTimer, "menuItem_Rec_SpeechTimer");
			this.menuItem_Rec_SpeechTimer.BackgroundImage = null;
			this.menuItem_Rec_SpeechTimer.Name = "menuItem_Rec_SpeechTimer";
			this.menuItem_Rec_SpeechTimer.ShortcutKeyDisplayString = null;
			this.menuItem_Rec_SpeechTimer.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem_rec_BidAssist
			// 
			this.menuItem_rec_BidAssist.AccessibleDescription = null;
			this.menuItem_rec_BidAssist.AccessibleName = null;
			resources.ApplyResources(this.menuItem_rec_BidAssist, "menuItem_rec_BidAssist");
			this.menuItem_rec_BidAssist.BackgroundImage = null;
			this.menuItem_rec_BidAssist.Name = "menuItem_rec_BidAssist";
			this.menuItem_rec_BidAssist.ShortcutKeyDisplayString = null;
			this.menuItem_rec_BidAssist.Click += new System.EventHandler(this.menuItem_rec_BidAssist_Click);
			// 
			// menuItem_rec_TableArranger
			// 
			this.menuItem_rec_TableArranger.AccessibleDescription = null;
			this.menuItem_rec_TableArranger.AccessibleName = null;
			resources.ApplyResources(this.menuItem_rec_TableArranger, "menuItem_rec_TableArranger");
			this.menuItem_rec_TableArranger.BackgroundImage = null;
			this.menuItem_rec_TableArranger.Name = "menuItem_rec_TableArranger";
			this.menuItem_rec_TableArranger.ShortcutKeyDisplayString = null;
			this.menuItem_rec_TableArranger.Click += new System.EventHandler(this.menuItem_rec_TableArranger_Click);
			// 
			// menuItem_Rec_ImageComposer
			// 
			this.menuItem_Rec_ImageComposer.AccessibleDescription = null;
			this.menuItem_Rec_ImageComposer.AccessibleName = null;
			resources.ApplyResources(this.menuItem_Rec_ImageComposer, "menuItem_Rec_ImageComposer");
			this.menuItem_Rec_ImageComposer.BackgroundImage = null;
			this.menuItem_Rec_ImageComposer.Name = "menuItem_Rec_ImageComposer";
			this.menuItem_Rec_ImageComposer.ShortcutKeyDisplayString = null;
			this.menuItem_Rec_ImageComposer.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem_About
			// 
			this.menuItem_About.AccessibleDescription = null;
			this.menuItem_About.AccessibleName = null;
			resources.ApplyResources(this.menuItem_About, "menuItem_About");
			this.menuItem_About.BackgroundImage = null;
			this.menuItem_About.Name = "menuItem_About";
			this.menuItem_About.ShortcutKeyDisplayString = null;
			this.menuItem_About.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem_VisitWebSite
			// 
			this.menuItem_VisitWebSite.AccessibleDescription = null;
			this.menuItem_VisitWebSite.AccessibleName = null;
			resources.ApplyResources(this.menuItem_VisitWebSite, "menuItem_VisitWebSite");
			this.menuItem_VisitWebSite.BackgroundImage = null;
			this.menuItem_VisitWebSite.Name = "menuItem_VisitWebSite";
			this.menuItem_VisitWebSite.ShortcutKeyDisplayString = null;
			this.menuItem_VisitWebSite.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// lblBin1
			// 
			this.lblBin1.AccessibleDescription = null;
			this.lblBin1.AccessibleName = null;
			resources.ApplyResources(this.lblBin1, "lblBin1");
			this.lblBin1.Name = "lblBin1";
			this.lblBin1.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin2
			// 
			this.lblBin2.AccessibleDescription = null;
			this.lblBin2.AccessibleName = null;
			resources.ApplyResources(this.lblBin2, "lblBin2");
			this.lblBin2.Name = "lblBin2";
			this.lblBin2.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin3
			// 
			this.lblBin3.AccessibleDescription = null;
			this.lblBin3.AccessibleName = null;
			resources.ApplyResources(this.lblBin3, "lblBin3");
			this.lblBin3.Name = "lblBin3";
			this.lblBin3.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin4
			// 
			this.lblBin4.AccessibleDescription = null;
			this.lblBin4.AccessibleName = null;
			resources.ApplyResources(this.lblBin4, "lblBin4");
			this.lblBin4.Name = "lblBin4";
			this.lblBin4.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin5
			// 
			this.lblBin5.AccessibleDescription = null;
			this.lblBin5.AccessibleName = null;
			resources.ApplyResources(this.lblBin5, "lblBin5");
			this.lblBin5.Name = "lblBin5";
			this.lblBin5.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin6
			// 
			this.lblBin6.AccessibleDescription = null;
			this.lblBin6.AccessibleName = null;
			resources.ApplyResources(this.lblBin6, "lblBin6");
			this.lblBin6.Name = "lblBin6";
			this.lblBin6.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin7
			// 
			this.lblBin7.AccessibleDescription = null;
			this.lblBin7.AccessibleName = null;
			resources.ApplyResources(this.lblBin7, "lblBin7");
			this.lblBin7.Name = "lblBin7";
			this.lblBin7.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin8
			// 
			this.lblBin8.AccessibleDescription = null;
			this.lblBin8.AccessibleName = null;
			resources.ApplyResources(this.lblBin8, "lblBin8");
			this.lblBin8.Name = "lblBin8";
			this.lblBin8.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lblID
			// 
			this.lblID.AccessibleDescription = null;
			this.lblID.AccessibleName = null;
			resources.ApplyResources(this.lblID, "lblID");
			this.lblID.BackColor = System.Drawing.Color.Red;
			this.lblID.Name = "lblID";
			// 
			// lblBin9
			// 
			this.lblBin9.AccessibleDescription = null;
			this.lblBin9.AccessibleName = null;
			resources.ApplyResources(this.lblBin9, "lblBin9");
			this.lblBin9.Name = "lblBin9";
			this.lblBin9.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// lblBin10
			// 
			this.lblBin10.AccessibleDescription = null;
			this.lblBin10.AccessibleName = null;
			resources.ApplyResources(this.lblBin10, "lblBin10");
			this.lblBin10.Name = "lblBin10";
			this.lblBin10.SizeChanged += new System.EventHandler(this.lblBin_SizeChanged);
			// 
			// picBoxPhotoBack
			// 
			this.picBoxPhotoBack.AccessibleDescription = null;
			this.picBoxPhotoBack.AccessibleName = null;
			resources.ApplyResources(this.picBoxPhotoBack, "picBoxPhotoBack");
			this.picBoxPhotoBack.BackgroundImage = null;
			this.picBoxPhotoBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBoxPhotoBack.Font = null;
			this.picBoxPhotoBack.ImageLocation = null;
			this.picBoxPhotoBack.Name = "picBoxPhotoBack";
			this.picBoxPhotoBack.TabStop = false;
			// 
			// lblTips
			// 
			this.lblTips.AccessibleDescription = null;
			this.lblTips.AccessibleName = null;
			resources.ApplyResources(this.lblTips, "lblTips");
			this.lblTips.BackColor = System.Drawing.Color.Transparent;
			this.lblTips.ForeColor = System.Drawing.Color.Yellow;
			this.lblTips.Name = "lblTips";
			this.lblTips.TextChanged += new System.EventHandler(this.lblTips_TextChanged);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// saveDl
			// 
			resources.ApplyResources(this.saveDl, "saveDl");
			this.saveDl.RestoreDirectory = true;
			// 
			// lblCurrLottery
			// 
			this.lblCurrLottery.AccessibleDescription = null;
			this.lblCurrLottery.AccessibleName = null;
			resources.ApplyResources(this.lblCurrLottery, "lblCurrLottery");
			this.lblCurrLottery.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrLottery.ForeColor = System.Drawing.Color.Gold;
			this.lblCurrLottery.Name = "lblCurrLottery";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.AccessibleDescription = null;
			this.contextMenuStrip1.AccessibleName = null;
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.BackgroundImage = null;
			this.contextMenuStrip1.Font = null;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_StartLottery,
            this.rightMenu_ViewWinnerList,
            this.rightMenu_Config,
            this.rightMenu_DisplayMusic,
            this.rightMenu_winnerAbsent,
            this.rightMenu_ClearLottery,
            this.rightMenu_ImportExport,
            this.rightMenu_photoSnap,
            this.rightMenu_LotteryAlgo,
            this.rightMenu_Equity,
            this.rightMenu_RegisterAndBuy,
            this.rightMenu_Helps,
            this.rightMenu_DisplayMenu,
            this.rightMenu_Quit});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// rightMenu_StartLottery
			// 
			this.rightMenu_StartLottery.AccessibleDescription = null;
			this.rightMenu_StartLottery.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_StartLottery, "rightMenu_StartLottery");
			this.rightMenu_StartLottery.BackgroundImage = null;
			this.rightMenu_StartLottery.Name = "rightMenu_StartLottery";
			this.rightMenu_StartLottery.ShortcutKeyDisplayString = null;
			this.rightMenu_StartLottery.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// rightMenu_ViewWinnerList
			// 
			this.rightMenu_ViewWinnerList.AccessibleDescription = null;
			this.rightMenu_ViewWinnerList.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_ViewWinnerList, "rightMenu_ViewWinnerList");
			this.rightMenu_ViewWinnerList.BackgroundImage = null;
			this.rightMenu_ViewWinnerList.Name = "rightMenu_ViewWinnerList";
			this.rightMenu_ViewWinnerList.ShortcutKeyDisplayString = null;
			this.rightMenu_ViewWinnerList.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// rightMenu_Config
			// 
			this.rightMenu_Config.AccessibleDescription = null;
			this.rightMenu_Config.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Config, "rightMenu_Config");
			this.rightMenu_Config.BackgroundImage = null;
			this.rightMenu_Config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_SetLotteryType,
            this.rightMenu_setLotteryPeople,
            this.rightMenu_SetLotteryMode,
            this.rightMenu_SetPhotoes,
            this.rightMenu_setRedList,
            this.rightMenu_Option,
            this.rightMenu_RestoreSetting});
			this.rightMenu_Config.Name = "rightMenu_Config";
			this.rightMenu_Config.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_SetLotteryType
			// 
			this.rightMenu_SetLotteryType.AccessibleDescription = null;
			this.rightMenu_SetLotteryType.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_SetLotteryType, "rightMenu_SetLotteryType");
			this.rightMenu_SetLotteryType.BackgroundImage = null;
			this.rightMenu_SetLotteryType.Name = "rightMenu_SetLotteryType";
			this.rightMenu_SetLotteryType.ShortcutKeyDisplayString = null;
			this.rightMenu_SetLotteryType.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// rightMenu_setLotteryPeople
			// 
			this.rightMenu_setLotteryPeople.AccessibleDescription = null;
			this.rightMenu_setLotteryPeople.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_setLotteryPeople, "rightMenu_setLotteryPeople");
			this.rightMenu_setLotteryPeople.BackgroundImage = null;
			this.rightMenu_setLotteryPeople.Name = "rightMenu_setLotteryPeople";
			this.rightMenu_setLotteryPeople.ShortcutKeyDisplayString = null;
			this.rightMenu_setLotteryPeople.Click += new System.EventHandler(this.menuItem25_Click_1);
			// 
			// rightMenu_SetLotteryMode
			// 
			this.rightMenu_SetLotteryMode.AccessibleDescription = null;
			this.rightMenu_SetLotteryMode.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_SetLotteryMode, "rightMenu_SetLotteryMode");
			this.rightMenu_SetLotteryMode.BackgroundImage = null;
			this.rightMenu_SetLotteryMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_PickPhotoMode,
            this.rightMenu_PickNumMode});
			this.rightMenu_SetLotteryMode.Name = "rightMenu_SetLotteryMode";
			this.rightMenu_SetLotteryMode.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_PickPhotoMode
			// 
			this.rightMenu_PickPhotoMode.AccessibleDescription = null;
			this.rightMenu_PickPhotoMode.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_PickPhotoMode, "rightMenu_PickPhotoMode");
			this.rightMenu_PickPhotoMode.BackgroundImage = null;
			this.rightMenu_PickPhotoMode.Checked = true;
			this.rightMenu_PickPhotoMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rightMenu_PickPhotoMode.Name = "rightMenu_PickPhotoMode";
			this.rightMenu_PickPhotoMode.ShortcutKeyDisplayString = null;
			this.rightMenu_PickPhotoMode.Click += new System.EventHandler(this.menuItem_LotMode_Photo_Click);
			// 
			// rightMenu_PickNumMode
			// 
			this.rightMenu_PickNumMode.AccessibleDescription = null;
			this.rightMenu_PickNumMode.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_PickNumMode, "rightMenu_PickNumMode");
			this.rightMenu_PickNumMode.BackgroundImage = null;
			this.rightMenu_PickNumMode.Name = "rightMenu_PickNumMode";
			this.rightMenu_PickNumMode.ShortcutKeyDisplayString = null;
			this.rightMenu_PickNumMode.Click += new System.EventHandler(this.menuItem_LotMode_PickNum_Click);
			// 
			// rightMenu_SetPhotoes
			// 
			this.rightMenu_SetPhotoes.AccessibleDescription = null;
			this.rightMenu_SetPhotoes.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_SetPhotoes, "rightMenu_SetPhotoes");
			this.rightMenu_SetPhotoes.BackgroundImage = null;
			this.rightMenu_SetPhotoes.Name = "rightMenu_SetPhotoes";
			this.rightMenu_SetPhotoes.ShortcutKeyDisplayString = null;
			this.rightMenu_SetPhotoes.Click += new System.EventHandler(this.menuItemSetPhotoes_Click);
			// 
			// rightMenu_setRedList
			// 
			this.rightMenu_setRedList.AccessibleDescription = null;
			this.rightMenu_setRedList.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_setRedList, "rightMenu_setRedList");
			this.rightMenu_setRedList.BackgroundImage = null;
			this.rightMenu_setRedList.Name = "rightMenu_setRedList";
			this.rightMenu_setRedList.ShortcutKeyDisplayString = null;
			this.rightMenu_setRedList.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// rightMenu_Option
			// 
			this.rightMenu_Option.AccessibleDescription = null;
			this.rightMenu_Option.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Option, "rightMenu_Option");
			this.rightMenu_Option.BackgroundImage = null;
			this.rightMenu_Option.Name = "rightMenu_Option";
			this.rightMenu_Option.ShortcutKeyDisplayString = null;
			this.rightMenu_Option.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// rightMenu_RestoreSetting
			// 
			this.rightMenu_RestoreSetting.AccessibleDescription = null;
			this.rightMenu_RestoreSetting.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_RestoreSetting, "rightMenu_RestoreSetting");
			this.rightMenu_RestoreSetting.BackgroundImage = null;
			this.rightMenu_RestoreSetting.Name = "rightMenu_RestoreSetting";
			this.rightMenu_RestoreSetting.ShortcutKeyDisplayString = null;
			this.rightMenu_RestoreSetting.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// rightMenu_DisplayMusic
			// 
			this.rightMenu_DisplayMusic.AccessibleDescription = null;
			this.rightMenu_DisplayMusic.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_DisplayMusic, "rightMenu_DisplayMusic");
			this.rightMenu_DisplayMusic.BackgroundImage = null;
			this.rightMenu_DisplayMusic.Name = "rightMenu_DisplayMusic";
			this.rightMenu_DisplayMusic.ShortcutKeyDisplayString = null;
			this.rightMenu_DisplayMusic.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// rightMenu_winnerAbsent
			// 
			this.rightMenu_winnerAbsent.AccessibleDescription = null;
			this.rightMenu_winnerAbsent.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_winnerAbsent, "rightMenu_winnerAbsent");
			this.rightMenu_winnerAbsent.BackgroundImage = null;
			this.rightMenu_winnerAbsent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_reDrawCurrentWinner,
            this.rightMenu_withDrawCurrentWinner});
			this.rightMenu_winnerAbsent.Name = "rightMenu_winnerAbsent";
			this.rightMenu_winnerAbsent.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_reDrawCurrentWinner
			// 
			this.rightMenu_reDrawCurrentWinner.AccessibleDescription = null;
			this.rightMenu_reDrawCurrentWinner.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_reDrawCurrentWinner, "rightMenu_reDrawCurrentWinner");
			this.rightMenu_reDrawCurrentWinner.BackgroundImage = null;
			this.rightMenu_reDrawCurrentWinner.Name = "rightMenu_reDrawCurrentWinner";
			this.rightMenu_reDrawCurrentWinner.ShortcutKeyDisplayString = null;
			this.rightMenu_reDrawCurrentWinner.Click += new System.EventHandler(this.menuItem_reDrawCurrWinner_Click);
			// 
			// rightMenu_withDrawCurrentWinner
			// 
			this.rightMenu_withDrawCurrentWinner.AccessibleDescription = null;
			this.rightMenu_withDrawCurrentWinner.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_withDrawCurrentWinner, "rightMenu_withDrawCurrentWinner");
			this.rightMenu_withDrawCurrentWinner.BackgroundImage = null;
			this.rightMenu_withDrawCurrentWinner.Name = "rightMenu_withDrawCurrentWinner";
			this.rightMenu_withDrawCurrentWinner.ShortcutKeyDisplayString = null;
			this.rightMenu_withDrawCurrentWinner.Click += new System.EventHandler(this.menuItem_withDrawCurrentWinner_Click);
			// 
			// rightMenu_ClearLottery
			// 
			this.rightMenu_ClearLottery.AccessibleDescription = null;
			this.rightMenu_ClearLottery.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_ClearLottery, "rightMenu_ClearLottery");
			this.rightMenu_ClearLottery.BackgroundImage = null;
			this.rightMenu_ClearLottery.Name = "rightMenu_ClearLottery";
			this.rightMenu_ClearLottery.ShortcutKeyDisplayString = null;
			this.rightMenu_ClearLottery.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// rightMenu_ImportExport
			// 
			this.rightMenu_ImportExport.AccessibleDescription = null;
			this.rightMenu_ImportExport.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_ImportExport, "rightMenu_ImportExport");
			this.rightMenu_ImportExport.BackgroundImage = null;
			this.rightMenu_ImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_ImportLotteryPeople,
            this.rightMenu_ExportLotteryResult});
			this.rightMenu_ImportExport.Name = "rightMenu_ImportExport";
			this.rightMenu_ImportExport.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_ImportLotteryPeople
			// 
			this.rightMenu_ImportLotteryPeople.AccessibleDescription = null;
			this.rightMenu_ImportLotteryPeople.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_ImportLotteryPeople, "rightMenu_ImportLotteryPeople");
			this.rightMenu_ImportLotteryPeople.BackgroundImage = null;
			this.rightMenu_ImportLotteryPeople.Name = "rightMenu_ImportLotteryPeople";
			this.rightMenu_ImportLotteryPeople.ShortcutKeyDisplayString = null;
			this.rightMenu_ImportLotteryPeople.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// rightMenu_ExportLotteryResult
			// 
			this.rightMenu_ExportLotteryResult.AccessibleDescription = null;
			this.rightMenu_ExportLotteryResult.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_ExportLotteryResult, "rightMenu_ExportLotteryResult");
			this.rightMenu_ExportLotteryResult.BackgroundImage = null;
			this.rightMenu_ExportLotteryResult.Name = "rightMenu_ExportLotteryResult";
			this.rightMenu_ExportLotteryResult.ShortcutKeyDisplayString = null;
			this.rightMenu_ExportLotteryResult.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// rightMenu_photoSnap
			// 
			this.rightMenu_photoSnap.AccessibleDescription = null;
			this.rightMenu_photoSnap.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_photoSnap, "rightMenu_photoSnap");
			this.rightMenu_photoSnap.BackgroundImage = null;
			this.rightMenu_photoSnap.Name = "rightMenu_photoSnap";
			this.rightMenu_photoSnap.ShortcutKeyDisplayString = null;
			this.rightMenu_photoSnap.Click += new System.EventHandler(this.photoSnapMenuItem_Click);
			// 
			// rightMenu_LotteryAlgo
			// 
			this.rightMenu_LotteryAlgo.AccessibleDescription = null;
			this.rightMenu_LotteryAlgo.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_LotteryAlgo, "rightMenu_LotteryAlgo");
			this.rightMenu_LotteryAlgo.BackgroundImage = null;
			this.rightMenu_LotteryAlgo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_SimpRandom,
            this.rightMenu_TimerRandom});
			this.rightMenu_LotteryAlgo.Name = "rightMenu_LotteryAlgo";
			this.rightMenu_LotteryAlgo.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_SimpRandom
			// 
			this.rightMenu_SimpRandom.AccessibleDescription = null;
			this.rightMenu_SimpRandom.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_SimpRandom, "rightMenu_SimpRandom");
			this.rightMenu_SimpRandom.BackgroundImage = null;
			this.rightMenu_SimpRandom.Checked = true;
			this.rightMenu_SimpRandom.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rightMenu_SimpRandom.Name = "rightMenu_SimpRandom";
			this.rightMenu_SimpRandom.ShortcutKeyDisplayString = null;
			this.rightMenu_SimpRandom.Click += new System.EventHandler(this.randomChoice_Click);
			// 
			// rightMenu_TimerRandom
			// 
			this.rightMenu_TimerRandom.AccessibleDescription = null;
			this.rightMenu_TimerRandom.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_TimerRandom, "rightMenu_TimerRandom");
			this.rightMenu_TimerRandom.BackgroundImage = null;
			this.rightMenu_TimerRandom.Name = "rightMenu_TimerRandom";
			this.rightMenu_TimerRandom.ShortcutKeyDisplayString = null;
			this.rightMenu_TimerRandom.Click += new System.EventHandler(this.randomChoice_Click);
			// 
			// rightMenu_Equity
			// 
			this.rightMenu_Equity.AccessibleDescription = null;
			this.rightMenu_Equity.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Equity, "rightMenu_Equity");
			this.rightMenu_Equity.BackgroundImage = null;
			this.rightMenu_Equity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_CompareAlgorithms,
            this.rightMenu_TestAlgorithms});
			this.rightMenu_Equity.Name = "rightMenu_Equity";
			this.rightMenu_Equity.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_CompareAlgorithms
			// 
			this.rightMenu_CompareAlgorithms.AccessibleDescription = null;
			this.rightMenu_CompareAlgorithms.AccessibleName = null;
            resources.ApplyResources(this.rightMenu_CompareAlgorithms, "rightMenu_CompareAlgorithms");
			this.rightMenu_CompareAlgorithms.BackgroundImage = null;
			this.rightMenu_CompareAlgorithms.Name = "rightMenu_CompareAlgorithms";
			this.rightMenu_CompareAlgorithms.ShortcutKeyDisplayString = null;
			this.rightMenu_CompareAlgorithms.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// rightMenu_TestAlgorithms
			// 
			this.rightMenu_TestAlgorithms.AccessibleDescription = null;
			this.rightMenu_TestAlgorithms.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_TestAlgorithms, "rightMenu_TestAlgorithms");
			this.rightMenu_TestAlgorithms.BackgroundImage = null;
			this.rightMenu_TestAlgorithms.Name = "rightMenu_TestAlgorithms";
			this.rightMenu_TestAlgorithms.ShortcutKeyDisplayString = null;
			this.rightMenu_TestAlgorithms.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// rightMenu_RegisterAndBuy
			// 
			this.rightMenu_RegisterAndBuy.AccessibleDescription = null;
			this.rightMenu_RegisterAndBuy.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_RegisterAndBuy, "rightMenu_RegisterAndBuy");
			this.rightMenu_RegisterAndBuy.BackgroundImage = null;
			this.rightMenu_RegisterAndBuy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_Gerg,
            this.rightMenu_HowToBuy,
            this.rightMenu_OnlineUpgrade});
			this.rightMenu_RegisterAndBuy.Name = "rightMenu_RegisterAndBuy";
			this.rightMenu_RegisterAndBuy.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_Gerg
			// 
			this.rightMenu_Gerg.AccessibleDescription = null;
			this.rightMenu_Gerg.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Gerg, "rightMenu_Gerg");
			this.rightMenu_Gerg.BackgroundImage = null;
			this.rightMenu_Gerg.Name = "rightMenu_Gerg";
			this.rightMenu_Gerg.ShortcutKeyDisplayString = null;
			this.rightMenu_Gerg.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// rightMenu_HowToBuy
			// 
			this.rightMenu_HowToBuy.AccessibleDescription = null;
			this.rightMenu_HowToBuy.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_HowToBuy, "rightMenu_HowToBuy");
			this.rightMenu_HowToBuy.BackgroundImage = null;
			this.rightMenu_HowToBuy.Name = "rightMenu_HowToBuy";
			this.rightMenu_HowToBuy.ShortcutKeyDisplayString = null;
			this.rightMenu_HowToBuy.Click += new System.EventHandler(this.menuItem35_Click);
			// 
			// rightMenu_OnlineUpgrade
			// 
			this.rightMenu_OnlineUpgrade.AccessibleDescription = null;
			this.rightMenu_OnlineUpgrade.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_OnlineUpgrade, "rightMenu_OnlineUpgrade");
			this.rightMenu_OnlineUpgrade.BackgroundImage = null;
			this.rightMenu_OnlineUpgrade.Name = "rightMenu_OnlineUpgrade";
			this.rightMenu_OnlineUpgrade.ShortcutKeyDisplayString = null;
			this.rightMenu_OnlineUpgrade.Click += new System.EventHandler(this.menuItem34_Click);
			// 
			// rightMenu_Helps
			// 
			this.rightMenu_Helps.AccessibleDescription = null;
			this.rightMenu_Helps.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Helps, "rightMenu_Helps");
			this.rightMenu_Helps.BackgroundImage = null;
			this.rightMenu_Helps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_HelpAssistant,
            this.rightMenu_HelpManual,
            this.rightMenu_Recommendations,
            this.rightMenu_About,
            this.rightMenu_VisitWebsite});
			this.rightMenu_Helps.Name = "rightMenu_Helps";
			this.rightMenu_Helps.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_HelpAssistant
			// 
			this.rightMenu_HelpAssistant.AccessibleDescription = null;
			this.rightMenu_HelpAssistant.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_HelpAssistant, "rightMenu_HelpAssistant");
			this.rightMenu_HelpAssistant.BackgroundImage = null;
			this.rightMenu_HelpAssistant.Name = "rightMenu_HelpAssistant";
			this.rightMenu_HelpAssistant.ShortcutKeyDisplayString = null;
			this.rightMenu_HelpAssistant.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// rightMenu_HelpManual
			// 
			this.rightMenu_HelpManual.AccessibleDescription = null;
			this.rightMenu_HelpManual.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_HelpManual, "rightMenu_HelpManual");
			this.rightMenu_HelpManual.BackgroundImage = null;
			this.rightMenu_HelpManual.Name = "rightMenu_HelpManual";
			this.rightMenu_HelpManual.ShortcutKeyDisplayString = null;
			this.rightMenu_HelpManual.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// rightMenu_Recommendations
			// 
			this.rightMenu_Recommendations.AccessibleDescription = null;
			this.rightMenu_Recommendations.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Recommendations, "rightMenu_Recommendations");
			this.rightMenu_Recommendations.BackgroundImage = null;
			this.rightMenu_Recommendations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightMenu_Rec_Coaditor,
            this.rightMenu_Rec_SpeechTimer,
            this.rightMenu_Rec_ImageComposer,
            this.rightMenu_rec_BidAssist,
            this.rightMenu_rec_TableArranger});
			this.rightMenu_Recommendations.Name = "rightMenu_Recommendations";
			this.rightMenu_Recommendations.ShortcutKeyDisplayString = null;
			// 
			// rightMenu_Rec_Coaditor
			// 
			this.rightMenu_Rec_Coaditor.AccessibleDescription = null;
			this.rightMenu_Rec_Coaditor.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Rec_Coaditor, "rightMenu_Rec_Coaditor");
			this.rightMenu_Rec_Coaditor.BackgroundImage = null;
			this.rightMenu_Rec_Coaditor.Name = "rightMenu_Rec_Coaditor";
			this.rightMenu_Rec_Coaditor.ShortcutKeyDisplayString = null;
			this.rightMenu_Rec_Coaditor.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// rightMenu_Rec_SpeechTimer
			// 
			this.rightMenu_Rec_SpeechTimer.AccessibleDescription = null;
			this.rightMenu_Rec_SpeechTimer.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Rec_SpeechTimer, "rightMenu_Rec_SpeechTimer");
			this.rightMenu_Rec_SpeechTimer.BackgroundImage = null;
			this.rightMenu_Rec_SpeechTimer.Name = "rightMenu_Rec_SpeechTimer";
			this.rightMenu_Rec_SpeechTimer.ShortcutKeyDisplayString = null;
			this.rightMenu_Rec_SpeechTimer.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// rightMenu_Rec_ImageComposer
			// 
			this.rightMenu_Rec_ImageComposer.AccessibleDescription = null;
			this.rightMenu_Rec_ImageComposer.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Rec_ImageComposer, "rightMenu_Rec_ImageComposer");
			this.rightMenu_Rec_ImageComposer.BackgroundImage = null;
			this.rightMenu_Rec_ImageComposer.Name = "rightMenu_Rec_ImageComposer";
			this.rightMenu_Rec_ImageComposer.ShortcutKeyDisplayString = null;
			this.rightMenu_Rec_ImageComposer.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// rightMenu_rec_BidAssist
			// 
			this.rightMenu_rec_BidAssist.AccessibleDescription = null;
			this.rightMenu_rec_BidAssist.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_rec_BidAssist, "rightMenu_rec_BidAssist");
			this.rightMenu_rec_BidAssist.BackgroundImage = null;
			this.rightMenu_rec_BidAssist.Name = "rightMenu_rec_BidAssist";
			this.rightMenu_rec_BidAssist.ShortcutKeyDisplayString = null;
			this.rightMenu_rec_BidAssist.Click += new System.EventHandler(this.menuItem_rec_BidAssist_Click);
			// 
			// rightMenu_rec_TableArranger
			// 
			this.rightMenu_rec_TableArranger.AccessibleDescription = null;
			this.rightMenu_rec_TableArranger.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_rec_TableArranger, "rightMenu_rec_TableArranger");
			this.rightMenu_rec_TableArranger.BackgroundImage = null;
			this.rightMenu_rec_TableArranger.Name = "rightMenu_rec_TableArranger";
			this.rightMenu_rec_TableArranger.ShortcutKeyDisplayString = null;
			this.rightMenu_rec_TableArranger.Click += new System.EventHandler(this.menuItem_rec_TableArranger_Click);
			// 
			// rightMenu_About
			// 
			this.rightMenu_About.AccessibleDescription = null;
			this.rightMenu_About.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_About, "rightMenu_About");
			this.rightMenu_About.BackgroundImage = null;
			this.rightMenu_About.Name = "rightMenu_About";
			this.rightMenu_About.ShortcutKeyDisplayString = null;
			this.rightMenu_About.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// rightMenu_VisitWebsite
			// 
			this.rightMenu_VisitWebsite.AccessibleDescription = null;
			this.rightMenu_VisitWebsite.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_VisitWebsite, "rightMenu_VisitWebsite");
			this.rightMenu_VisitWebsite.BackgroundImage = null;
			this.rightMenu_VisitWebsite.Name = "rightMenu_VisitWebsite";
			this.rightMenu_VisitWebsite.ShortcutKeyDisplayString = null;
			this.rightMenu_VisitWebsite.Click += new System.EventHandler(this.menuItem31_Click);
			// 
			// rightMenu_DisplayMenu
			// 
			this.rightMenu_DisplayMenu.AccessibleDescription = null;
			this.rightMenu_DisplayMenu.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_DisplayMenu, "rightMenu_DisplayMenu");
			this.rightMenu_DisplayMenu.BackgroundImage = null;
			this.rightMenu_DisplayMenu.Name = "rightMenu_DisplayMenu";
			this.rightMenu_DisplayMenu.ShortcutKeyDisplayString = null;
			this.rightMenu_DisplayMenu.Click += new System.EventHandler(this.toolMenuDisplayMenu_Click);
			// 
			// rightMenu_Quit
			// 
			this.rightMenu_Quit.AccessibleDescription = null;
			this.rightMenu_Quit.AccessibleName = null;
			resources.ApplyResources(this.rightMenu_Quit, "rightMenu_Quit");
			this.rightMenu_Quit.BackgroundImage = null;
			this.rightMenu_Quit.Name = "rightMenu_Quit";
			this.rightMenu_Quit.ShortcutKeyDisplayString = null;
			this.rightMenu_Quit.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// picBoxPhotoFront
			// 
			this.picBoxPhotoFront.AccessibleDescription = null;
			this.picBoxPhotoFront.AccessibleName = null;
			resources.ApplyResources(this.picBoxPhotoFront, "picBoxPhotoFront");
			this.picBoxPhotoFront.BackgroundImage = null;
			this.picBoxPhotoFront.Font = null;
			this.picBoxPhotoFront.ImageLocation = null;
			this.picBoxPhotoFront.Name = "picBoxPhotoFront";
			this.picBoxPhotoFront.TabStop = false;
			// 
			// lblPartyName_line1
			// 
			this.lblPartyName_line1.AccessibleDescription = null;
			this.lblPartyName_line1.AccessibleName = null;
			resources.ApplyResources(this.lblPartyName_line1, "lblPartyName_line1");
			this.lblPartyName_line1.BackColor = System.Drawing.Color.Transparent;
			this.lblPartyName_line1.ForeColor = System.Drawing.Color.Yellow;
			this.lblPartyName_line1.Name = "lblPartyName_line1";
			// 
			// lblPartyName_line2
			// 
			this.lblPartyName_line2.AccessibleDescription = null;
			this.lblPartyName_line2.AccessibleName = null;
			resources.ApplyResources(this.lblPartyName_line2, "lblPartyName_line2");
			this.lblPartyName_line2.BackColor = System.Drawing.Color.Transparent;
			this.lblPartyName_line2.ForeColor = System.Drawing.Color.Yellow;
			this.lblPartyName_line2.Name = "lblPartyName_line2";
			// 
			// btnControlLottery
			// 
			this.btnControlLottery.AccessibleDescription = null;
			this.btnControlLottery.AccessibleName = null;
			resources.ApplyResources(this.btnControlLottery, "btnControlLottery");
			this.btnControlLottery.BackColor = System.Drawing.Color.Transparent;
			this.btnControlLottery.FlatAppearance.BorderSize = 0;
			this.btnControlLottery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnControlLottery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnControlLottery.Font = null;
			this.btnControlLottery.Name = "btnControlLottery";
			this.btnControlLottery.UseVisualStyleBackColor = false;
			this.btnControlLottery.Click += new System.EventHandler(this.btnControlLottery_Click);
			// 
			// FormMain
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.ControlBox = false;
			this.Controls.Add(this.picBoxPhotoFront);
			this.Controls.Add(this.lblPartyName_line2);
			this.Controls.Add(this.lblPartyName_line1);
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.btnControlLottery);
			this.Controls.Add(this.lblCurrLottery);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.lblTips);
			this.Controls.Add(this.picBoxPhotoBack);
			this.Controls.Add(this.lblBin1);
			this.Controls.Add(this.lblBin3);
			this.Controls.Add(this.lblBin2);
			this.Controls.Add(this.lblBin8);
			this.Controls.Add(this.lblBin9);
			this.Controls.Add(this.lblBin10);
			this.Controls.Add(this.lblBin6);
			this.Controls.Add(this.lblBin5);
			this.Controls.Add(this.lblBin7);
			this.Controls.Add(this.lblBin4);
			this.DoubleBuffered = true;
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormMain";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Disposed += new System.EventHandler(this.FormMain_Disposed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxPhotoBack)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxPhotoFront)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
