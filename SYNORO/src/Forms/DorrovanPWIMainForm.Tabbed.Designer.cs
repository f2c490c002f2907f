namespace SYNORO.Forms {
	partial class DorrovanPWIMainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorrovanPWIMainForm));
			PWLib.Astro.LatLon latLon1 = new PWLib.Astro.LatLon();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectWifiToNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllSkyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifySkyViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.altAzGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.raDecGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.starsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nGOObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.solarSystemObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.galaticPlaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zenithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.meridianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.constelationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.objectNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flipEastWestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maxDisplayedStarMagnitudeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.unlimitedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkNetworktimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userManualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pointingModelInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideDebugMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skyChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skyChart1hrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skyChart1hrToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.skyChartNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rescanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.commStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableLoggingToFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableNonCGXMountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addImageCalPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.centerStarAndAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setMountEncodersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAlignmentCompleteFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.polarAlignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.polarAlignAltitudeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.polarAlignAzimuthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetManualModelModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.errorHandlingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gUIErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.raiseNotificationFromThreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.threadErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAdvancedMountStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guiderControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.panelFormContents = new System.Windows.Forms.Panel();
			this.buttonZoomOut = new System.Windows.Forms.Button();
			this.buttonZoomIn = new System.Windows.Forms.Button();
			this.buttonHideControls = new System.Windows.Forms.Button();
			this.tabControlSmall = new System.Windows.Forms.TabControl();
			this.tabPageMount = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxStatus = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.labelUTC = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelStarSenseStatus = new System.Windows.Forms.Label();
			this.labelFocuserConnected = new System.Windows.Forms.Label();
			this.labelMountConnectionStatus = new System.Windows.Forms.Label();
			this.labelTrackingState = new System.Windows.Forms.Label();
			this.labelPointingModelStats = new System.Windows.Forms.Label();
			this.labelTextRa2000 = new System.Windows.Forms.Label();
			this.labelTextLST = new System.Windows.Forms.Label();
			this.labelLST = new System.Windows.Forms.Label();
			this.labelRa2000 = new System.Windows.Forms.Label();
			this.labelTextDec2000 = new System.Windows.Forms.Label();
			this.labelAzimuth = new System.Windows.Forms.Label();
			this.labelDec2000 = new System.Windows.Forms.Label();
			this.labelAltitude = new System.Windows.Forms.Label();
			this.labelTextAltitude = new System.Windows.Forms.Label();
			this.labelTextAzimuth = new System.Windows.Forms.Label();
			this.groupBoxMoveTelescope = new System.Windows.Forms.GroupBox();
			this.buttonParkMount = new System.Windows.Forms.Button();
			this.buttonForceStopMount = new System.Windows.Forms.Button();
			this.buttonGotoHome = new System.Windows.Forms.Button();
			this.buttonTrack = new System.Windows.Forms.Button();
			this.buttonJog = new System.Windows.Forms.Button();
			this.buttonFindTarget = new System.Windows.Forms.Button();
			this.groupBoxTelscopeAlignment = new System.Windows.Forms.GroupBox();
			this.buttonCalibrateStarSense = new System.Windows.Forms.Button();
			this.buttonSaveAlignment = new System.Windows.Forms.Button();
			this.buttonAddStar = new System.Windows.Forms.Button();
			this.buttonAlignMount = new System.Windows.Forms.Button();
			this.buttonASPA = new System.Windows.Forms.Button();
			this.buttonPointXP = new System.Windows.Forms.Button();
			this.groupBoxTelescopeSetup = new System.Windows.Forms.GroupBox();
			this.radioViaHandController = new System.Windows.Forms.RadioButton();
			this.pictureBoxBanner = new System.Windows.Forms.PictureBox();
			this.radioViaWifi = new System.Windows.Forms.RadioButton();
			this.buttonMountConnect = new System.Windows.Forms.Button();
			this.radioViaUsb = new System.Windows.Forms.RadioButton();
			this.buttonConfiguration = new System.Windows.Forms.Button();
			this.tabPageFocuser = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxFocuserConfiguration = new System.Windows.Forms.GroupBox();
			this.labelFocuserBacklashValue = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.trackBarFocuserBacklash = new System.Windows.Forms.TrackBar();
			this.groupBoxFocuserCalibration = new System.Windows.Forms.GroupBox();
			this.labelFocuserCalibrationComplete = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBarCalib = new System.Windows.Forms.ProgressBar();
			this.buttonFocuserCalibBegin = new System.Windows.Forms.Button();
			this.buttonFocuserCalibAbort = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxFocuserControl = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonFocuserMoveIn = new System.Windows.Forms.Button();
			this.label42 = new System.Windows.Forms.Label();
			this.buttonFocuserMoveOut = new System.Windows.Forms.Button();
			this.textBoxFocuserPosition = new System.Windows.Forms.TextBox();
			this.labelFocuserPosition = new System.Windows.Forms.Label();
			this.trackBarFocuserRate = new System.Windows.Forms.TrackBar();
			this.buttonFocuserMoveTo = new System.Windows.Forms.Button();
			this.panelFocuserCalibrate = new System.Windows.Forms.Panel();
			this.skyViewer = new PWLibForms.Controls.ucNewSkyViewer();
			this.toolTipPointingModel = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipViaUsb = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipViaHC = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipViaWiFi = new System.Windows.Forms.ToolTip(this.components);
			this.menuStrip1.SuspendLayout();
			this.panelFormContents.SuspendLayout();
			this.tabControlSmall.SuspendLayout();
			this.tabPageMount.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBoxMoveTelescope.SuspendLayout();
			this.groupBoxTelscopeAlignment.SuspendLayout();
			this.groupBoxTelescopeSetup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).BeginInit();
			this.tabPageFocuser.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupBoxFocuserConfiguration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFocuserBacklash)).BeginInit();
			this.groupBoxFocuserCalibration.SuspendLayout();
			this.groupBoxFocuserControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFocuserRate)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.Black;
			this.menuStrip1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.viewToolStripMenuItem,
			this.helpToolStripMenuItem,
			this.debugToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1605, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.connectWifiToNetworkToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// connectWifiToNetworkToolStripMenuItem
			// 
			this.connectWifiToNetworkToolStripMenuItem.Name = "connectWifiToNetworkToolStripMenuItem";
			this.connectWifiToNetworkToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.connectWifiToNetworkToolStripMenuItem.Text = "Connect WiFi Module to Network";
			this.connectWifiToNetworkToolStripMenuItem.Click += new System.EventHandler(this.connectWifiToNetworkToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.showAllSkyToolStripMenuItem,
			this.modifySkyViewerToolStripMenuItem,
			this.checkNetworktimeToolStripMenuItem});
			this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// showAllSkyToolStripMenuItem
			// 
			this.showAllSkyToolStripMenuItem.Name = "showAllSkyToolStripMenuItem";
			this.showAllSkyToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
			this.showAllSkyToolStripMenuItem.Text = "Show All Sky";
			this.showAllSkyToolStripMenuItem.Click += new System.EventHandler(this.showAllSkyToolStripMenuItem_Click);
			// 
			// modifySkyViewerToolStripMenuItem
			// 
			this.modifySkyViewerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.altAzGridToolStripMenuItem,
			this.raDecGridToolStripMenuItem,
			this.starsToolStripMenuItem,
			this.nGOObjectsToolStripMenuItem,
			this.solarSystemObjectsToolStripMenuItem,
			this.galaticPlaneToolStripMenuItem,
			this.zenithToolStripMenuItem,
			this.meridianToolStripMenuItem,
			this.constelationsToolStripMenuItem,
			this.objectNamesToolStripMenuItem,
			this.flipEastWestToolStripMenuItem,
			this.maxDisplayedStarMagnitudeToolStripMenuItem});
			this.modifySkyViewerToolStripMenuItem.Name = "modifySkyViewerToolStripMenuItem";
			this.modifySkyViewerToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
			this.modifySkyViewerToolStripMenuItem.Text = "Modify SkyViewer";
			// 
			// altAzGridToolStripMenuItem
			// 
			this.altAzGridToolStripMenuItem.CheckOnClick = true;
			this.altAzGridToolStripMenuItem.Name = "altAzGridToolStripMenuItem";
			this.altAzGridToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.altAzGridToolStripMenuItem.Text = "Alt-Az Grid";
			this.altAzGridToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// raDecGridToolStripMenuItem
			// 
			this.raDecGridToolStripMenuItem.CheckOnClick = true;
			this.raDecGridToolStripMenuItem.Name = "raDecGridToolStripMenuItem";
			this.raDecGridToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.raDecGridToolStripMenuItem.Text = "Ra-Dec Grid";
			this.raDecGridToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// starsToolStripMenuItem
			// 
			this.starsToolStripMenuItem.CheckOnClick = true;
			this.starsToolStripMenuItem.Name = "starsToolStripMenuItem";
			this.starsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.starsToolStripMenuItem.Text = "Stars";
			this.starsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// nGOObjectsToolStripMenuItem
			// 
			this.nGOObjectsToolStripMenuItem.CheckOnClick = true;
			this.nGOObjectsToolStripMenuItem.Name = "nGOObjectsToolStripMenuItem";
			this.nGOObjectsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.nGOObjectsToolStripMenuItem.Text = "NGC";
			this.nGOObjectsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// solarSystemObjectsToolStripMenuItem
			// 
			this.solarSystemObjectsToolStripMenuItem.CheckOnClick = true;
			this.solarSystemObjectsToolStripMenuItem.Name = "solarSystemObjectsToolStripMenuItem";
			this.solarSystemObjectsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.solarSystemObjectsToolStripMenuItem.Text = "Solar System";
			this.solarSystemObjectsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// galaticPlaneToolStripMenuItem
			// 
			this.galaticPlaneToolStripMenuItem.CheckOnClick = true;
			this.galaticPlaneToolStripMenuItem.Name = "galaticPlaneToolStripMenuItem";
			this.galaticPlaneToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.galaticPlaneToolStripMenuItem.Text = "Galatic Plane";
			this.galaticPlaneToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// zenithToolStripMenuItem
			// 
			this.zenithToolStripMenuItem.CheckOnClick = true;
			this.zenithToolStripMenuItem.Name = "zenithToolStripMenuItem";
			this.zenithToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.zenithToolStripMenuItem.Text = "Zenith";
			this.zenithToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// meridianToolStripMenuItem
			// 
			this.meridianToolStripMenuItem.CheckOnClick = true;
			this.meridianToolStripMenuItem.Name = "meridianToolStripMenuItem";
			this.meridianToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.meridianToolStripMenuItem.Text = "Meridian";
			this.meridianToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// constelationsToolStripMenuItem
			// 
			this.constelationsToolStripMenuItem.CheckOnClick = true;
			this.constelationsToolStripMenuItem.Name = "constelationsToolStripMenuItem";
			this.constelationsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.constelationsToolStripMenuItem.Text = "Constellations";
			this.constelationsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// objectNamesToolStripMenuItem
			// 
			this.objectNamesToolStripMenuItem.CheckOnClick = true;
			this.objectNamesToolStripMenuItem.Name = "objectNamesToolStripMenuItem";
			this.objectNamesToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.objectNamesToolStripMenuItem.Text = "Object Names";
			this.objectNamesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// flipEastWestToolStripMenuItem
			// 
			this.flipEastWestToolStripMenuItem.CheckOnClick = true;
			this.flipEastWestToolStripMenuItem.Name = "flipEastWestToolStripMenuItem";
			this.flipEastWestToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.flipEastWestToolStripMenuItem.Text = "Flip East-West";
			this.flipEastWestToolStripMenuItem.CheckedChanged += new System.EventHandler(this.skyViewerMenuItemClick);
			// 
			// maxDisplayedStarMagnitudeToolStripMenuItem
			// 
			this.maxDisplayedStarMagnitudeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem2,
			this.toolStripMenuItem3,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.unlimitedToolStripMenuItem});
			this.maxDisplayedStarMagnitudeToolStripMenuItem.Name = "maxDisplayedStarMagnitudeToolStripMenuItem";
			this.maxDisplayedStarMagnitudeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.maxDisplayedStarMagnitudeToolStripMenuItem.Text = "Max Star Magnitude";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem2.Text = "2";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.maxDisplayedStarMagnitudeMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem3.Text = "4";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.maxDisplayedStarMagnitudeMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem4.Text = "6";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.maxDisplayedStarMagnitudeMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem5.Text = "8";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.maxDisplayedStarMagnitudeMenuItem_Click);
			// 
			// unlimitedToolStripMenuItem
			// 
			this.unlimitedToolStripMenuItem.Name = "unlimitedToolStripMenuItem";
			this.unlimitedToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
			this.unlimitedToolStripMenuItem.Text = "Max";
			this.unlimitedToolStripMenuItem.Click += new System.EventHandler(this.maxDisplayedStarMagnitudeMenuItem_Click);
			// 
			// checkNetworktimeToolStripMenuItem
			// 
			this.checkNetworktimeToolStripMenuItem.Name = "checkNetworktimeToolStripMenuItem";
			this.checkNetworktimeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
			this.checkNetworktimeToolStripMenuItem.Text = "Check Network Time...";
			this.checkNetworktimeToolStripMenuItem.Click += new System.EventHandler(this.checkNetworktimeToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.userManualMenuItem,
			this.pointingModelInformationToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			this.helpToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.helpToolStripMenuItem_MouseDown);
			// 
			// userManualMenuItem
			// 
			this.userManualMenuItem.CheckOnClick = true;
			this.userManualMenuItem.Name = "userManualMenuItem";
			this.userManualMenuItem.Size = new System.Drawing.Size(243, 22);
			this.userManualMenuItem.Text = "User Manual";
			this.userManualMenuItem.ToolTipText = "User Manual";
			this.userManualMenuItem.Click += new System.EventHandler(this.userManualMenuItem1_Click);
			// 
			// pointingModelInformationToolStripMenuItem
			// 
			this.pointingModelInformationToolStripMenuItem.Name = "pointingModelInformationToolStripMenuItem";
			this.pointingModelInformationToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
			this.pointingModelInformationToolStripMenuItem.Text = "Pointing Model Information";
			this.pointingModelInformationToolStripMenuItem.Click += new System.EventHandler(this._LinkToPointingModelVideo);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// debugToolStripMenuItem
			// 
			this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.hideDebugMenuToolStripMenuItem,
			this.skyChartToolStripMenuItem,
			this.rescanToolStripMenuItem,
			this.commStatsToolStripMenuItem,
			this.logToolStripMenuItem,
			this.enableLoggingToFilesToolStripMenuItem,
			this.enableNonCGXMountsToolStripMenuItem,
			this.addImageCalPointToolStripMenuItem,
			this.centerStarAndAddToolStripMenuItem,
			this.setMountEncodersToolStripMenuItem,
			this.showAlignmentCompleteFormToolStripMenuItem,
			this.polarAlignToolStripMenuItem,
			this.polarAlignAltitudeToolStripMenuItem,
			this.polarAlignAzimuthToolStripMenuItem,
			this.resetManualModelModeToolStripMenuItem,
			this.errorHandlingToolStripMenuItem,
			this.showAdvancedMountStatusToolStripMenuItem,
			this.guiderControlsToolStripMenuItem});
			this.debugToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
			this.debugToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.debugToolStripMenuItem.Text = "&Debug";
			// 
			// hideDebugMenuToolStripMenuItem
			// 
			this.hideDebugMenuToolStripMenuItem.Name = "hideDebugMenuToolStripMenuItem";
			this.hideDebugMenuToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.hideDebugMenuToolStripMenuItem.Text = "Hide debug menu";
			this.hideDebugMenuToolStripMenuItem.Click += new System.EventHandler(this.hideDebugMenuToolStripMenuItem_Click);
			// 
			// skyChartToolStripMenuItem
			// 
			this.skyChartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.skyChart1hrToolStripMenuItem,
			this.skyChart1hrToolStripMenuItem1,
			this.skyChartNowToolStripMenuItem});
			this.skyChartToolStripMenuItem.Name = "skyChartToolStripMenuItem";
			this.skyChartToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.skyChartToolStripMenuItem.Text = "SkyChart";
			// 
			// skyChart1hrToolStripMenuItem
			// 
			this.skyChart1hrToolStripMenuItem.Name = "skyChart1hrToolStripMenuItem";
			this.skyChart1hrToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus)));
			this.skyChart1hrToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
			this.skyChart1hrToolStripMenuItem.Text = "SkyChart +1hr";
			this.skyChart1hrToolStripMenuItem.Click += new System.EventHandler(this.skyChartPlus1hrToolStripMenuItem_Click);
			// 
			// skyChart1hrToolStripMenuItem1
			// 
			this.skyChart1hrToolStripMenuItem1.Name = "skyChart1hrToolStripMenuItem1";
			this.skyChart1hrToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus)));
			this.skyChart1hrToolStripMenuItem1.Size = new System.Drawing.Size(264, 22);
			this.skyChart1hrToolStripMenuItem1.Text = "SkyChart -1hr";
			this.skyChart1hrToolStripMenuItem1.Click += new System.EventHandler(this.skyChartMinus1hrToolStripMenuItem1_Click);
			// 
			// skyChartNowToolStripMenuItem
			// 
			this.skyChartNowToolStripMenuItem.Name = "skyChartNowToolStripMenuItem";
			this.skyChartNowToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
			this.skyChartNowToolStripMenuItem.Text = "SkyChart Now";
			this.skyChartNowToolStripMenuItem.Click += new System.EventHandler(this.skyChartNowToolStripMenuItem_Click);
			// 
			// rescanToolStripMenuItem
			// 
			this.rescanToolStripMenuItem.Name = "rescanToolStripMenuItem";
			this.rescanToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.rescanToolStripMenuItem.Text = "&Rescan joysticks...";
			this.rescanToolStripMenuItem.Click += new System.EventHandler(this.rescanToolStripMenuItem_Click);
			// 
			// commStatsToolStripMenuItem
			// 
			this.commStatsToolStripMenuItem.Name = "commStatsToolStripMenuItem";
			this.commStatsToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.commStatsToolStripMenuItem.Text = "&Comm stats...";
			this.commStatsToolStripMenuItem.Click += new System.EventHandler(this.commStatsToolStripMenuItem_Click);
			// 
			// logToolStripMenuItem
			// 
			this.logToolStripMenuItem.Name = "logToolStripMenuItem";
			this.logToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.logToolStripMenuItem.Text = "&Log...";
			this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
			// 
			// enableLoggingToFilesToolStripMenuItem
			// 
			this.enableLoggingToFilesToolStripMenuItem.Name = "enableLoggingToFilesToolStripMenuItem";
			this.enableLoggingToFilesToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.enableLoggingToFilesToolStripMenuItem.Text = "&Enable logging to files";
			this.enableLoggingToFilesToolStripMenuItem.Click += new System.EventHandler(this.enableLoggingToFilesToolStripMenuItem_Click);
			// 
			// enableNonCGXMountsToolStripMenuItem
			// 
			this.enableNonCGXMountsToolStripMenuItem.CheckOnClick = true;
			this.enableNonCGXMountsToolStripMenuItem.Name = "enableNonCGXMountsToolStripMenuItem";
			this.enableNonCGXMountsToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.enableNonCGXMountsToolStripMenuItem.Text = "Enable non-CGX mounts";
			this.enableNonCGXMountsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.enableNonCGXMountsToolStripMenuItem_CheckedChanged);
			// 
			// addImageCalPointToolStripMenuItem
			// 
			this.addImageCalPointToolStripMenuItem.Name = "addImageCalPointToolStripMenuItem";
			this.addImageCalPointToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.addImageCalPointToolStripMenuItem.Text = "Add image cal point";
			this.addImageCalPointToolStripMenuItem.Click += new System.EventHandler(this.addImageCalPointToolStripMenuItem_Click);
			// 
			// centerStarAndAddToolStripMenuItem
			// 
			this.centerStarAndAddToolStripMenuItem.Name = "centerStarAndAddToolStripMenuItem";
			this.centerStarAndAddToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.centerStarAndAddToolStripMenuItem.Text = "Center star and add...";
			this.centerStarAndAddToolStripMenuItem.Click += new System.EventHandler(this.centerStarAndAddToolStripMenuItem_Click);
			// 
			// setMountEncodersToolStripMenuItem
			// 
			this.setMountEncodersToolStripMenuItem.Name = "setMountEncodersToolStripMenuItem";
			this.setMountEncodersToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.setMountEncodersToolStripMenuItem.Text = "Set mount encoders...";
			this.setMountEncodersToolStripMenuItem.Click += new System.EventHandler(this.setMountEncodersToolStripMenuItem_Click);
			// 
			// showAlignmentCompleteFormToolStripMenuItem
			// 
			this.showAlignmentCompleteFormToolStripMenuItem.Name = "showAlignmentCompleteFormToolStripMenuItem";
			this.showAlignmentCompleteFormToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.showAlignmentCompleteFormToolStripMenuItem.Text = "Show Alignment Complete form";
			this.showAlignmentCompleteFormToolStripMenuItem.Click += new System.EventHandler(this.showAlignmentCompleteFormToolStripMenuItem_Click);
			// 
			// polarAlignToolStripMenuItem
			// 
			this.polarAlignToolStripMenuItem.Name = "polarAlignToolStripMenuItem";
			this.polarAlignToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.polarAlignToolStripMenuItem.Text = "Polar align";
			this.polarAlignToolStripMenuItem.Click += new System.EventHandler(this.polarAlignToolStripMenuItem_Click);
			// 
			// polarAlignAltitudeToolStripMenuItem
			// 
			this.polarAlignAltitudeToolStripMenuItem.Name = "polarAlignAltitudeToolStripMenuItem";
			this.polarAlignAltitudeToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.polarAlignAltitudeToolStripMenuItem.Text = "Polar align altitude";
			this.polarAlignAltitudeToolStripMenuItem.Click += new System.EventHandler(this.polarAlignAltitudeToolStripMenuItem_Click);
			// 
			// polarAlignAzimuthToolStripMenuItem
			// 
			this.polarAlignAzimuthToolStripMenuItem.Name = "polarAlignAzimuthToolStripMenuItem";
			this.polarAlignAzimuthToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.polarAlignAzimuthToolStripMenuItem.Text = "Polar align azimuth";
			this.polarAlignAzimuthToolStripMenuItem.Click += new System.EventHandler(this.polarAlignAzimuthToolStripMenuItem_Click);
			// 
			// resetManualModelModeToolStripMenuItem
			// 
			this.resetManualModelModeToolStripMenuItem.Name = "resetManualModelModeToolStripMenuItem";
			this.resetManualModelModeToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.resetManualModelModeToolStripMenuItem.Text = "Reset manual model mode";
			this.resetManualModelModeToolStripMenuItem.Click += new System.EventHandler(this.resetManualModelModeToolStripMenuItem_Click);
			// 
			// errorHandlingToolStripMenuItem
			// 
			this.errorHandlingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gUIErrorToolStripMenuItem,
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem,
			this.raiseNotificationFromThreadToolStripMenuItem,
			this.threadErrorToolStripMenuItem});
			this.errorHandlingToolStripMenuItem.Name = "errorHandlingToolStripMenuItem";
			this.errorHandlingToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.errorHandlingToolStripMenuItem.Text = "Error handling";
			// 
			// gUIErrorToolStripMenuItem
			// 
			this.gUIErrorToolStripMenuItem.Name = "gUIErrorToolStripMenuItem";
			this.gUIErrorToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
			this.gUIErrorToolStripMenuItem.Text = "Throw GUI Error";
			this.gUIErrorToolStripMenuItem.Click += new System.EventHandler(this.guiErrorToolStripMenuItem_Click);
			// 
			// throwMultipleGUIErrorsOnTimerToolStripMenuItem
			// 
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem.Name = "throwMultipleGUIErrorsOnTimerToolStripMenuItem";
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem.Text = "Throw Multiple GUI Errors on timer";
			this.throwMultipleGUIErrorsOnTimerToolStripMenuItem.Click += new System.EventHandler(this.throwMultipleGUIErrorsOnTimerToolStripMenuItem_Click);
			// 
			// raiseNotificationFromThreadToolStripMenuItem
			// 
			this.raiseNotificationFromThreadToolStripMenuItem.Name = "raiseNotificationFromThreadToolStripMenuItem";
			this.raiseNotificationFromThreadToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
			this.raiseNotificationFromThreadToolStripMenuItem.Text = "Raise notification from thread";
			this.raiseNotificationFromThreadToolStripMenuItem.Click += new System.EventHandler(this.raiseNotificationFromThreadToolStripMenuItem_Click);
			// 
			// threadErrorToolStripMenuItem
			// 
			this.threadErrorToolStripMenuItem.Name = "threadErrorToolStripMenuItem";
			this.threadErrorToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
			this.threadErrorToolStripMenuItem.Text = "Throw Thread Error";
			this.threadErrorToolStripMenuItem.Click += new System.EventHandler(this.threadErrorToolStripMenuItem_Click);
			// 
			// showAdvancedMountStatusToolStripMenuItem
			// 
			this.showAdvancedMountStatusToolStripMenuItem.Name = "showAdvancedMountStatusToolStripMenuItem";
			this.showAdvancedMountStatusToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.showAdvancedMountStatusToolStripMenuItem.Text = "Show advanced mount status";
			this.showAdvancedMountStatusToolStripMenuItem.Click += new System.EventHandler(this.showAdvancedMountStatusToolStripMenuItem_Click);
			// 
			// guiderControlsToolStripMenuItem
			// 
			this.guiderControlsToolStripMenuItem.Name = "guiderControlsToolStripMenuItem";
			this.guiderControlsToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
			this.guiderControlsToolStripMenuItem.Text = "Guider controls";
			this.guiderControlsToolStripMenuItem.Click += new System.EventHandler(this.guiderControlsToolStripMenuItem_Click);
			// 
			// timerRefresh
			// 
			this.timerRefresh.Enabled = true;
			this.timerRefresh.Interval = 250;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// panelFormContents
			// 
			this.panelFormContents.BackColor = System.Drawing.Color.Black;
			this.panelFormContents.Controls.Add(this.buttonZoomOut);
			this.panelFormContents.Controls.Add(this.buttonZoomIn);
			this.panelFormContents.Controls.Add(this.buttonHideControls);
			this.panelFormContents.Controls.Add(this.tabControlSmall);
			this.panelFormContents.Controls.Add(this.skyViewer);
			this.panelFormContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFormContents.Location = new System.Drawing.Point(0, 24);
			this.panelFormContents.Name = "panelFormContents";
			this.panelFormContents.Size = new System.Drawing.Size(1605, 900);
			this.panelFormContents.TabIndex = 2;
			// 
			// buttonZoomOut
			// 
			this.buttonZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonZoomOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
			this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonZoomOut.Location = new System.Drawing.Point(1557, 420);
			this.buttonZoomOut.Margin = new System.Windows.Forms.Padding(2);
			this.buttonZoomOut.Name = "buttonZoomOut";
			this.buttonZoomOut.Size = new System.Drawing.Size(40, 39);
			this.buttonZoomOut.TabIndex = 10;
			this.buttonZoomOut.Text = "-";
			this.buttonZoomOut.UseVisualStyleBackColor = false;
			this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
			// 
			// buttonZoomIn
			// 
			this.buttonZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonZoomIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
			this.buttonZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonZoomIn.Location = new System.Drawing.Point(1557, 377);
			this.buttonZoomIn.Margin = new System.Windows.Forms.Padding(2);
			this.buttonZoomIn.Name = "buttonZoomIn";
			this.buttonZoomIn.Size = new System.Drawing.Size(40, 39);
			this.buttonZoomIn.TabIndex = 9;
			this.buttonZoomIn.Text = "+";
			this.buttonZoomIn.UseVisualStyleBackColor = false;
			this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
			// 
			// buttonHideControls
			// 
			this.buttonHideControls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonHideControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
			this.buttonHideControls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHideControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonHideControls.Location = new System.Drawing.Point(1, 723);
			this.buttonHideControls.Margin = new System.Windows.Forms.Padding(2);
			this.buttonHideControls.Name = "buttonHideControls";
			this.buttonHideControls.Size = new System.Drawing.Size(23, 172);
			this.buttonHideControls.TabIndex = 8;
			this.buttonHideControls.Text = "<";
			this.buttonHideControls.UseVisualStyleBackColor = false;
			this.buttonHideControls.Click += new System.EventHandler(this.buttonHideControls_Click);
			// 
			// tabControlSmall
			// 
			this.tabControlSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tabControlSmall.Controls.Add(this.tabPageMount);
			this.tabControlSmall.Controls.Add(this.tabPageFocuser);
			this.tabControlSmall.Location = new System.Drawing.Point(23, 697);
			this.tabControlSmall.Name = "tabControlSmall";
			this.tabControlSmall.SelectedIndex = 0;
			this.tabControlSmall.Size = new System.Drawing.Size(1275, 198);
			this.tabControlSmall.TabIndex = 0;
			// 
			// tabPageMount
			// 
			this.tabPageMount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.tabPageMount.Controls.Add(this.tableLayoutPanel2);
			this.tabPageMount.Location = new System.Drawing.Point(4, 22);
			this.tabPageMount.Name = "tabPageMount";
			this.tabPageMount.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMount.Size = new System.Drawing.Size(1267, 172);
			this.tabPageMount.TabIndex = 0;
			this.tabPageMount.Text = "Mount";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 295F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 307F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 383F));
			this.tableLayoutPanel2.Controls.Add(this.groupBoxStatus, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxMoveTelescope, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxTelscopeAlignment, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxTelescopeSetup, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1261, 166);
			this.tableLayoutPanel2.TabIndex = 6;
			// 
			// groupBoxStatus
			// 
			this.groupBoxStatus.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStatus.Controls.Add(this.label6);
			this.groupBoxStatus.Controls.Add(this.labelUTC);
			this.groupBoxStatus.Controls.Add(this.panel1);
			this.groupBoxStatus.Controls.Add(this.labelTextRa2000);
			this.groupBoxStatus.Controls.Add(this.labelTextLST);
			this.groupBoxStatus.Controls.Add(this.labelLST);
			this.groupBoxStatus.Controls.Add(this.labelRa2000);
			this.groupBoxStatus.Controls.Add(this.labelTextDec2000);
			this.groupBoxStatus.Controls.Add(this.labelAzimuth);
			this.groupBoxStatus.Controls.Add(this.labelDec2000);
			this.groupBoxStatus.Controls.Add(this.labelAltitude);
			this.groupBoxStatus.Controls.Add(this.labelTextAltitude);
			this.groupBoxStatus.Controls.Add(this.labelTextAzimuth);
			this.groupBoxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxStatus.ForeColor = System.Drawing.Color.White;
			this.groupBoxStatus.Location = new System.Drawing.Point(884, 2);
			this.groupBoxStatus.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.groupBoxStatus.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxStatus.Size = new System.Drawing.Size(379, 166);
			this.groupBoxStatus.TabIndex = 7;
			this.groupBoxStatus.TabStop = false;
			this.groupBoxStatus.Text = "Status";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(179, 110);
			this.label6.Name = "label6";
			this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label6.Size = new System.Drawing.Size(92, 14);
			this.label6.TabIndex = 7;
			this.label6.Text = "UTC";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelUTC
			// 
			this.labelUTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUTC.BackColor = System.Drawing.Color.Black;
			this.labelUTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelUTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelUTC.Location = new System.Drawing.Point(277, 108);
			this.labelUTC.Name = "labelUTC";
			this.labelUTC.Padding = new System.Windows.Forms.Padding(2);
			this.labelUTC.Size = new System.Drawing.Size(93, 20);
			this.labelUTC.TabIndex = 8;
			this.labelUTC.Text = "00:00:00.0";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.labelStarSenseStatus);
			this.panel1.Controls.Add(this.labelFocuserConnected);
			this.panel1.Controls.Add(this.labelMountConnectionStatus);
			this.panel1.Controls.Add(this.labelTrackingState);
			this.panel1.Controls.Add(this.labelPointingModelStats);
			this.panel1.Location = new System.Drawing.Point(11, 18);
			this.panel1.Margin = new System.Windows.Forms.Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(161, 131);
			this.panel1.TabIndex = 6;
			// 
			// labelStarSenseStatus
			// 
			this.labelStarSenseStatus.AutoSize = true;
			this.labelStarSenseStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStarSenseStatus.Location = new System.Drawing.Point(0, 22);
			this.labelStarSenseStatus.Margin = new System.Windows.Forms.Padding(0);
			this.labelStarSenseStatus.Name = "labelStarSenseStatus";
			this.labelStarSenseStatus.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.labelStarSenseStatus.Size = new System.Drawing.Size(78, 25);
			this.labelStarSenseStatus.TabIndex = 6;
			this.labelStarSenseStatus.Text = "Not connected";
			// 
			// labelFocuserConnected
			// 
			this.labelFocuserConnected.AutoSize = true;
			this.labelFocuserConnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFocuserConnected.Location = new System.Drawing.Point(0, 44);
			this.labelFocuserConnected.Name = "labelFocuserConnected";
			this.labelFocuserConnected.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.labelFocuserConnected.Size = new System.Drawing.Size(121, 25);
			this.labelFocuserConnected.TabIndex = 5;
			this.labelFocuserConnected.Text = "Focus Motor Connected";
			// 
			// labelMountConnectionStatus
			// 
			this.labelMountConnectionStatus.AutoSize = true;
			this.labelMountConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMountConnectionStatus.Location = new System.Drawing.Point(0, 0);
			this.labelMountConnectionStatus.Margin = new System.Windows.Forms.Padding(0);
			this.labelMountConnectionStatus.Name = "labelMountConnectionStatus";
			this.labelMountConnectionStatus.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.labelMountConnectionStatus.Size = new System.Drawing.Size(78, 25);
			this.labelMountConnectionStatus.TabIndex = 1;
			this.labelMountConnectionStatus.Text = "Not connected";
			// 
			// labelTrackingState
			// 
			this.labelTrackingState.AutoSize = true;
			this.labelTrackingState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTrackingState.Location = new System.Drawing.Point(-1, 102);
			this.labelTrackingState.Name = "labelTrackingState";
			this.labelTrackingState.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.labelTrackingState.Size = new System.Drawing.Size(66, 25);
			this.labelTrackingState.TabIndex = 4;
			this.labelTrackingState.Text = "Tracking Off";
			// 
			// labelPointingModelStats
			// 
			this.labelPointingModelStats.AutoSize = true;
			this.labelPointingModelStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPointingModelStats.Location = new System.Drawing.Point(-1, 83);
			this.labelPointingModelStats.Margin = new System.Windows.Forms.Padding(0);
			this.labelPointingModelStats.Name = "labelPointingModelStats";
			this.labelPointingModelStats.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.labelPointingModelStats.Size = new System.Drawing.Size(121, 25);
			this.labelPointingModelStats.TabIndex = 1;
			this.labelPointingModelStats.Text = "Pointing Model: 0 Points";
			// 
			// labelTextRa2000
			// 
			this.labelTextRa2000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTextRa2000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTextRa2000.Location = new System.Drawing.Point(182, 75);
			this.labelTextRa2000.Name = "labelTextRa2000";
			this.labelTextRa2000.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelTextRa2000.Size = new System.Drawing.Size(90, 13);
			this.labelTextRa2000.TabIndex = 0;
			this.labelTextRa2000.Text = "RA J2000";
			this.labelTextRa2000.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTextLST
			// 
			this.labelTextLST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTextLST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTextLST.Location = new System.Drawing.Point(177, 18);
			this.labelTextLST.Name = "labelTextLST";
			this.labelTextLST.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelTextLST.Size = new System.Drawing.Size(95, 20);
			this.labelTextLST.TabIndex = 0;
			this.labelTextLST.Text = "Local Sidereal";
			this.labelTextLST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLST
			// 
			this.labelLST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelLST.BackColor = System.Drawing.Color.Black;
			this.labelLST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLST.Location = new System.Drawing.Point(277, 18);
			this.labelLST.Name = "labelLST";
			this.labelLST.Padding = new System.Windows.Forms.Padding(2);
			this.labelLST.Size = new System.Drawing.Size(93, 20);
			this.labelLST.TabIndex = 0;
			this.labelLST.Text = "00:00:00.00";
			// 
			// labelRa2000
			// 
			this.labelRa2000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelRa2000.BackColor = System.Drawing.Color.Black;
			this.labelRa2000.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelRa2000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRa2000.Location = new System.Drawing.Point(277, 73);
			this.labelRa2000.Name = "labelRa2000";
			this.labelRa2000.Padding = new System.Windows.Forms.Padding(2);
			this.labelRa2000.Size = new System.Drawing.Size(93, 20);
			this.labelRa2000.TabIndex = 0;
			this.labelRa2000.Text = "00:00:00.00";
			// 
			// labelTextDec2000
			// 
			this.labelTextDec2000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTextDec2000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTextDec2000.Location = new System.Drawing.Point(179, 94);
			this.labelTextDec2000.Name = "labelTextDec2000";
			this.labelTextDec2000.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelTextDec2000.Size = new System.Drawing.Size(92, 14);
			this.labelTextDec2000.TabIndex = 0;
			this.labelTextDec2000.Text = "DEC J2000";
			this.labelTextDec2000.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAzimuth
			// 
			this.labelAzimuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAzimuth.BackColor = System.Drawing.Color.Black;
			this.labelAzimuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelAzimuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAzimuth.Location = new System.Drawing.Point(277, 37);
			this.labelAzimuth.Name = "labelAzimuth";
			this.labelAzimuth.Padding = new System.Windows.Forms.Padding(2);
			this.labelAzimuth.Size = new System.Drawing.Size(93, 20);
			this.labelAzimuth.TabIndex = 0;
			this.labelAzimuth.Text = "00:00:00.0";
			// 
			// labelDec2000
			// 
			this.labelDec2000.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDec2000.BackColor = System.Drawing.Color.Black;
			this.labelDec2000.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDec2000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDec2000.Location = new System.Drawing.Point(277, 92);
			this.labelDec2000.Name = "labelDec2000";
			this.labelDec2000.Padding = new System.Windows.Forms.Padding(2);
			this.labelDec2000.Size = new System.Drawing.Size(93, 20);
			this.labelDec2000.TabIndex = 0;
			this.labelDec2000.Text = "00:00:00.0";
			// 
			// labelAltitude
			// 
			this.labelAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAltitude.BackColor = System.Drawing.Color.Black;
			this.labelAltitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelAltitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAltitude.Location = new System.Drawing.Point(277, 56);
			this.labelAltitude.Name = "labelAltitude";
			this.labelAltitude.Padding = new System.Windows.Forms.Padding(2);
			this.labelAltitude.Size = new System.Drawing.Size(93, 20);
			this.labelAltitude.TabIndex = 0;
			this.labelAltitude.Text = "00:00:00.0";
			// 
			// labelTextAltitude
			// 
			this.labelTextAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTextAltitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTextAltitude.Location = new System.Drawing.Point(179, 54);
			this.labelTextAltitude.Name = "labelTextAltitude";
			this.labelTextAltitude.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelTextAltitude.Size = new System.Drawing.Size(93, 21);
			this.labelTextAltitude.TabIndex = 0;
			this.labelTextAltitude.Text = "Altitude";
			this.labelTextAltitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTextAzimuth
			// 
			this.labelTextAzimuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTextAzimuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTextAzimuth.Location = new System.Drawing.Point(179, 37);
			this.labelTextAzimuth.Name = "labelTextAzimuth";
			this.labelTextAzimuth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelTextAzimuth.Size = new System.Drawing.Size(92, 17);
			this.labelTextAzimuth.TabIndex = 0;
			this.labelTextAzimuth.Text = "Azimuth";
			this.labelTextAzimuth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxMoveTelescope
			// 
			this.groupBoxMoveTelescope.AutoSize = true;
			this.groupBoxMoveTelescope.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxMoveTelescope.Controls.Add(this.buttonParkMount);
			this.groupBoxMoveTelescope.Controls.Add(this.buttonForceStopMount);
			this.groupBoxMoveTelescope.Controls.Add(this.buttonGotoHome);
			this.groupBoxMoveTelescope.Controls.Add(this.buttonTrack);
			this.groupBoxMoveTelescope.Controls.Add(this.buttonJog);
			this.groupBoxMoveTelescope.Controls.Add(this.buttonFindTarget);
			this.groupBoxMoveTelescope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMoveTelescope.ForeColor = System.Drawing.Color.White;
			this.groupBoxMoveTelescope.Location = new System.Drawing.Point(577, 2);
			this.groupBoxMoveTelescope.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxMoveTelescope.Name = "groupBoxMoveTelescope";
			this.groupBoxMoveTelescope.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxMoveTelescope.Size = new System.Drawing.Size(303, 166);
			this.groupBoxMoveTelescope.TabIndex = 7;
			this.groupBoxMoveTelescope.TabStop = false;
			this.groupBoxMoveTelescope.Text = "Control";
			// 
			// buttonParkMount
			// 
			this.buttonParkMount.BackColor = System.Drawing.Color.Maroon;
			this.buttonParkMount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonParkMount.Location = new System.Drawing.Point(17, 72);
			this.buttonParkMount.Name = "buttonParkMount";
			this.buttonParkMount.Size = new System.Drawing.Size(87, 47);
			this.buttonParkMount.TabIndex = 2;
			this.buttonParkMount.Text = "Park Mount";
			this.buttonParkMount.UseVisualStyleBackColor = false;
			this.buttonParkMount.Click += new System.EventHandler(this.buttonParkMount_Click);
			// 
			// buttonForceStopMount
			// 
			this.buttonForceStopMount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonForceStopMount.BackColor = System.Drawing.Color.Red;
			this.buttonForceStopMount.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonForceStopMount.FlatAppearance.BorderSize = 2;
			this.buttonForceStopMount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonForceStopMount.Location = new System.Drawing.Point(227, 73);
			this.buttonForceStopMount.Name = "buttonForceStopMount";
			this.buttonForceStopMount.Size = new System.Drawing.Size(63, 44);
			this.buttonForceStopMount.TabIndex = 1;
			this.buttonForceStopMount.Text = "STOP";
			this.buttonForceStopMount.UseVisualStyleBackColor = false;
			this.buttonForceStopMount.Click += new System.EventHandler(this.buttonForceStopMount_Click);
			// 
			// buttonGotoHome
			// 
			this.buttonGotoHome.BackColor = System.Drawing.Color.Maroon;
			this.buttonGotoHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonGotoHome.Location = new System.Drawing.Point(110, 19);
			this.buttonGotoHome.Name = "buttonGotoHome";
			this.buttonGotoHome.Size = new System.Drawing.Size(87, 47);
			this.buttonGotoHome.TabIndex = 0;
			this.buttonGotoHome.Text = "Goto Home";
			this.buttonGotoHome.UseVisualStyleBackColor = false;
			this.buttonGotoHome.Click += new System.EventHandler(this.buttonMountMoveToHome_Click);
			// 
			// buttonTrack
			// 
			this.buttonTrack.BackColor = System.Drawing.Color.Maroon;
			this.buttonTrack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonTrack.Location = new System.Drawing.Point(203, 19);
			this.buttonTrack.Name = "buttonTrack";
			this.buttonTrack.Size = new System.Drawing.Size(87, 47);
			this.buttonTrack.TabIndex = 0;
			this.buttonTrack.Text = "Enable Tracking\r\n";
			this.buttonTrack.UseVisualStyleBackColor = false;
			this.buttonTrack.Click += new System.EventHandler(this.buttonTrack_Click);
			// 
			// buttonJog
			// 
			this.buttonJog.BackColor = System.Drawing.Color.Maroon;
			this.buttonJog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonJog.Image = global::SYNORO.Properties.Resources.DirectionalArrows;
			this.buttonJog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonJog.Location = new System.Drawing.Point(110, 73);
			this.buttonJog.Name = "buttonJog";
			this.buttonJog.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.buttonJog.Size = new System.Drawing.Size(111, 44);
			this.buttonJog.TabIndex = 0;
			this.buttonJog.Text = "    Slew";
			this.buttonJog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonJog.UseVisualStyleBackColor = false;
			this.buttonJog.Click += new System.EventHandler(this.buttonJog_Click);
			// 
			// buttonFindTarget
			// 
			this.buttonFindTarget.BackColor = System.Drawing.Color.Maroon;
			this.buttonFindTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFindTarget.Location = new System.Drawing.Point(17, 19);
			this.buttonFindTarget.Name = "buttonFindTarget";
			this.buttonFindTarget.Size = new System.Drawing.Size(87, 47);
			this.buttonFindTarget.TabIndex = 0;
			this.buttonFindTarget.Text = "Find Target";
			this.buttonFindTarget.UseVisualStyleBackColor = false;
			this.buttonFindTarget.Click += new System.EventHandler(this.buttonFindTarget_Click);
			// 
			// groupBoxTelscopeAlignment
			// 
			this.groupBoxTelscopeAlignment.AutoSize = true;
			this.groupBoxTelscopeAlignment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonCalibrateStarSense);
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonSaveAlignment);
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonAddStar);
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonAlignMount);
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonASPA);
			this.groupBoxTelscopeAlignment.Controls.Add(this.buttonPointXP);
			this.groupBoxTelscopeAlignment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTelscopeAlignment.ForeColor = System.Drawing.Color.White;
			this.groupBoxTelscopeAlignment.Location = new System.Drawing.Point(282, 2);
			this.groupBoxTelscopeAlignment.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxTelscopeAlignment.Name = "groupBoxTelscopeAlignment";
			this.groupBoxTelscopeAlignment.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxTelscopeAlignment.Size = new System.Drawing.Size(291, 166);
			this.groupBoxTelscopeAlignment.TabIndex = 7;
			this.groupBoxTelscopeAlignment.TabStop = false;
			this.groupBoxTelscopeAlignment.Text = "Alignment";
			// 
			// buttonCalibrateStarSense
			// 
			this.buttonCalibrateStarSense.BackColor = System.Drawing.Color.Maroon;
			this.buttonCalibrateStarSense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCalibrateStarSense.Location = new System.Drawing.Point(71, 120);
			this.buttonCalibrateStarSense.Name = "buttonCalibrateStarSense";
			this.buttonCalibrateStarSense.Size = new System.Drawing.Size(151, 32);
			this.buttonCalibrateStarSense.TabIndex = 5;
			this.buttonCalibrateStarSense.Text = "Calibrate StarSense";
			this.buttonCalibrateStarSense.UseVisualStyleBackColor = false;
			this.buttonCalibrateStarSense.Click += new System.EventHandler(this.buttonCalibrateStarSense_Click);
			// 
			// buttonSaveAlignment
			// 
			this.buttonSaveAlignment.BackColor = System.Drawing.Color.Maroon;
			this.buttonSaveAlignment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSaveAlignment.Location = new System.Drawing.Point(165, 75);
			this.buttonSaveAlignment.Name = "buttonSaveAlignment";
			this.buttonSaveAlignment.Size = new System.Drawing.Size(116, 32);
			this.buttonSaveAlignment.TabIndex = 4;
			this.buttonSaveAlignment.Text = "Save Model";
			this.buttonSaveAlignment.UseVisualStyleBackColor = false;
			this.buttonSaveAlignment.Click += new System.EventHandler(this.buttonSaveAlignment_Click);
			// 
			// buttonAddStar
			// 
			this.buttonAddStar.BackColor = System.Drawing.Color.Maroon;
			this.buttonAddStar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAddStar.Location = new System.Drawing.Point(101, 18);
			this.buttonAddStar.Name = "buttonAddStar";
			this.buttonAddStar.Size = new System.Drawing.Size(87, 47);
			this.buttonAddStar.TabIndex = 3;
			this.buttonAddStar.Text = "Add Star(s)\r\nTo Model\r\n";
			this.buttonAddStar.UseVisualStyleBackColor = false;
			this.buttonAddStar.Click += new System.EventHandler(this.buttonAddStar_Click);
			// 
			// buttonAlignMount
			// 
			this.buttonAlignMount.BackColor = System.Drawing.Color.Maroon;
			this.buttonAlignMount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAlignMount.Location = new System.Drawing.Point(9, 18);
			this.buttonAlignMount.Name = "buttonAlignMount";
			this.buttonAlignMount.Size = new System.Drawing.Size(87, 47);
			this.buttonAlignMount.TabIndex = 0;
			this.buttonAlignMount.Text = "Perform Alignment";
			this.buttonAlignMount.UseVisualStyleBackColor = false;
			this.buttonAlignMount.Click += new System.EventHandler(this.buttonAlignMount_Click);
			// 
			// buttonASPA
			// 
			this.buttonASPA.BackColor = System.Drawing.Color.Maroon;
			this.buttonASPA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonASPA.Location = new System.Drawing.Point(193, 18);
			this.buttonASPA.Name = "buttonASPA";
			this.buttonASPA.Size = new System.Drawing.Size(87, 47);
			this.buttonASPA.TabIndex = 2;
			this.buttonASPA.Text = "All-Star\r\nPolar Alignment";
			this.buttonASPA.UseVisualStyleBackColor = false;
			this.buttonASPA.Click += new System.EventHandler(this.buttonASPA_Click);
			// 
			// buttonPointXP
			// 
			this.buttonPointXP.BackColor = System.Drawing.Color.Maroon;
			this.buttonPointXP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPointXP.Location = new System.Drawing.Point(9, 75);
			this.buttonPointXP.Name = "buttonPointXP";
			this.buttonPointXP.Size = new System.Drawing.Size(151, 32);
			this.buttonPointXP.TabIndex = 0;
			this.buttonPointXP.Text = "View Pointing Model";
			this.buttonPointXP.UseVisualStyleBackColor = false;
			this.buttonPointXP.Click += new System.EventHandler(this.buttonPointXP_Click);
			// 
			// groupBoxTelescopeSetup
			// 
			this.groupBoxTelescopeSetup.AutoSize = true;
			this.groupBoxTelescopeSetup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxTelescopeSetup.Controls.Add(this.radioViaHandController);
			this.groupBoxTelescopeSetup.Controls.Add(this.pictureBoxBanner);
			this.groupBoxTelescopeSetup.Controls.Add(this.radioViaWifi);
			this.groupBoxTelescopeSetup.Controls.Add(this.buttonMountConnect);
			this.groupBoxTelescopeSetup.Controls.Add(this.radioViaUsb);
			this.groupBoxTelescopeSetup.Controls.Add(this.buttonConfiguration);
			this.groupBoxTelescopeSetup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTelescopeSetup.ForeColor = System.Drawing.Color.White;
			this.groupBoxTelescopeSetup.Location = new System.Drawing.Point(2, 2);
			this.groupBoxTelescopeSetup.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxTelescopeSetup.Name = "groupBoxTelescopeSetup";
			this.groupBoxTelescopeSetup.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxTelescopeSetup.Size = new System.Drawing.Size(276, 166);
			this.groupBoxTelescopeSetup.TabIndex = 8;
			this.groupBoxTelescopeSetup.TabStop = false;
			this.groupBoxTelescopeSetup.Text = "Setup";
			// 
			// radioViaHandController
			// 
			this.radioViaHandController.AutoSize = true;
			this.radioViaHandController.Location = new System.Drawing.Point(9, 37);
			this.radioViaHandController.Margin = new System.Windows.Forms.Padding(2);
			this.radioViaHandController.Name = "radioViaHandController";
			this.radioViaHandController.Size = new System.Drawing.Size(104, 17);
			this.radioViaHandController.TabIndex = 5;
			this.radioViaHandController.Text = "via Hand Control";
			this.radioViaHandController.UseVisualStyleBackColor = true;
			// 
			// pictureBoxBanner
			// 
			this.pictureBoxBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxBanner.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxBanner.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBanner.Image")));
			this.pictureBoxBanner.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxBanner.InitialImage")));
			this.pictureBoxBanner.Location = new System.Drawing.Point(5, 103);
			this.pictureBoxBanner.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxBanner.Name = "pictureBoxBanner";
			this.pictureBoxBanner.Size = new System.Drawing.Size(265, 40);
			this.pictureBoxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBanner.TabIndex = 1;
			this.pictureBoxBanner.TabStop = false;
			// 
			// radioViaWifi
			// 
			this.radioViaWifi.AutoSize = true;
			this.radioViaWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioViaWifi.Location = new System.Drawing.Point(9, 57);
			this.radioViaWifi.Margin = new System.Windows.Forms.Padding(2);
			this.radioViaWifi.Name = "radioViaWifi";
			this.radioViaWifi.Size = new System.Drawing.Size(63, 17);
			this.radioViaWifi.TabIndex = 4;
			this.radioViaWifi.Text = "via WiFi";
			this.radioViaWifi.UseVisualStyleBackColor = true;
			// 
			// buttonMountConnect
			// 
			this.buttonMountConnect.BackColor = System.Drawing.Color.Maroon;
			this.buttonMountConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMountConnect.Location = new System.Drawing.Point(132, 18);
			this.buttonMountConnect.Name = "buttonMountConnect";
			this.buttonMountConnect.Size = new System.Drawing.Size(133, 32);
			this.buttonMountConnect.TabIndex = 0;
			this.buttonMountConnect.Text = "Connect";
			this.buttonMountConnect.UseVisualStyleBackColor = false;
			this.buttonMountConnect.Click += new System.EventHandler(this.buttonMountConnect_Click);
			// 
			// radioViaUsb
			// 
			this.radioViaUsb.AutoSize = true;
			this.radioViaUsb.Checked = true;
			this.radioViaUsb.Location = new System.Drawing.Point(9, 18);
			this.radioViaUsb.Margin = new System.Windows.Forms.Padding(2);
			this.radioViaUsb.Name = "radioViaUsb";
			this.radioViaUsb.Size = new System.Drawing.Size(64, 17);
			this.radioViaUsb.TabIndex = 3;
			this.radioViaUsb.TabStop = true;
			this.radioViaUsb.Text = "via USB";
			this.radioViaUsb.UseVisualStyleBackColor = true;
			// 
			// buttonConfiguration
			// 
			this.buttonConfiguration.BackColor = System.Drawing.Color.Maroon;
			this.buttonConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonConfiguration.Location = new System.Drawing.Point(132, 57);
			this.buttonConfiguration.Name = "buttonConfiguration";
			this.buttonConfiguration.Size = new System.Drawing.Size(133, 32);
			this.buttonConfiguration.TabIndex = 2;
			this.buttonConfiguration.Text = "Configuration";
			this.buttonConfiguration.UseVisualStyleBackColor = false;
			this.buttonConfiguration.Click += new System.EventHandler(this.buttonConfiguration_Click);
			// 
			// tabPageFocuser
			// 
			this.tabPageFocuser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.tabPageFocuser.Controls.Add(this.tableLayoutPanel3);
			this.tabPageFocuser.Controls.Add(this.panelFocuserCalibrate);
			this.tabPageFocuser.Location = new System.Drawing.Point(4, 22);
			this.tabPageFocuser.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageFocuser.Name = "tabPageFocuser";
			this.tabPageFocuser.Padding = new System.Windows.Forms.Padding(2);
			this.tabPageFocuser.Size = new System.Drawing.Size(1267, 172);
			this.tabPageFocuser.TabIndex = 2;
			this.tabPageFocuser.Text = "Focus Motor";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 374F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 359F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
			this.tableLayoutPanel3.Controls.Add(this.groupBoxFocuserConfiguration, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.groupBoxFocuserCalibration, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.groupBoxFocuserControl, 0, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 2);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(937, 168);
			this.tableLayoutPanel3.TabIndex = 9;
			// 
			// groupBoxFocuserConfiguration
			// 
			this.groupBoxFocuserConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxFocuserConfiguration.Controls.Add(this.labelFocuserBacklashValue);
			this.groupBoxFocuserConfiguration.Controls.Add(this.label5);
			this.groupBoxFocuserConfiguration.Controls.Add(this.trackBarFocuserBacklash);
			this.groupBoxFocuserConfiguration.ForeColor = System.Drawing.Color.White;
			this.groupBoxFocuserConfiguration.Location = new System.Drawing.Point(735, 2);
			this.groupBoxFocuserConfiguration.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserConfiguration.Name = "groupBoxFocuserConfiguration";
			this.groupBoxFocuserConfiguration.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserConfiguration.Size = new System.Drawing.Size(202, 164);
			this.groupBoxFocuserConfiguration.TabIndex = 20;
			this.groupBoxFocuserConfiguration.TabStop = false;
			this.groupBoxFocuserConfiguration.Text = "Configuration";
			// 
			// labelFocuserBacklashValue
			// 
			this.labelFocuserBacklashValue.AutoSize = true;
			this.labelFocuserBacklashValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFocuserBacklashValue.Location = new System.Drawing.Point(143, 19);
			this.labelFocuserBacklashValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelFocuserBacklashValue.Name = "labelFocuserBacklashValue";
			this.labelFocuserBacklashValue.Size = new System.Drawing.Size(16, 17);
			this.labelFocuserBacklashValue.TabIndex = 20;
			this.labelFocuserBacklashValue.Text = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(17, 19);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 17);
			this.label5.TabIndex = 19;
			this.label5.Text = "Backlash:";
			// 
			// trackBarFocuserBacklash
			// 
			this.trackBarFocuserBacklash.LargeChange = 10;
			this.trackBarFocuserBacklash.Location = new System.Drawing.Point(12, 42);
			this.trackBarFocuserBacklash.Margin = new System.Windows.Forms.Padding(2);
			this.trackBarFocuserBacklash.Maximum = 99;
			this.trackBarFocuserBacklash.Name = "trackBarFocuserBacklash";
			this.trackBarFocuserBacklash.Size = new System.Drawing.Size(156, 45);
			this.trackBarFocuserBacklash.TabIndex = 18;
			this.trackBarFocuserBacklash.TickFrequency = 10;
			this.trackBarFocuserBacklash.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarFocuserBacklash_MouseUp);
			// 
			// groupBoxFocuserCalibration
			// 
			this.groupBoxFocuserCalibration.AutoSize = true;
			this.groupBoxFocuserCalibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxFocuserCalibration.Controls.Add(this.labelFocuserCalibrationComplete);
			this.groupBoxFocuserCalibration.Controls.Add(this.label1);
			this.groupBoxFocuserCalibration.Controls.Add(this.progressBarCalib);
			this.groupBoxFocuserCalibration.Controls.Add(this.buttonFocuserCalibBegin);
			this.groupBoxFocuserCalibration.Controls.Add(this.buttonFocuserCalibAbort);
			this.groupBoxFocuserCalibration.Controls.Add(this.label4);
			this.groupBoxFocuserCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFocuserCalibration.ForeColor = System.Drawing.Color.White;
			this.groupBoxFocuserCalibration.Location = new System.Drawing.Point(376, 2);
			this.groupBoxFocuserCalibration.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserCalibration.Name = "groupBoxFocuserCalibration";
			this.groupBoxFocuserCalibration.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserCalibration.Size = new System.Drawing.Size(355, 164);
			this.groupBoxFocuserCalibration.TabIndex = 11;
			this.groupBoxFocuserCalibration.TabStop = false;
			this.groupBoxFocuserCalibration.Text = "Calibration";
			// 
			// labelFocuserCalibrationComplete
			// 
			this.labelFocuserCalibrationComplete.AutoSize = true;
			this.labelFocuserCalibrationComplete.BackColor = System.Drawing.Color.White;
			this.labelFocuserCalibrationComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFocuserCalibrationComplete.ForeColor = System.Drawing.Color.Black;
			this.labelFocuserCalibrationComplete.Location = new System.Drawing.Point(171, 65);
			this.labelFocuserCalibrationComplete.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelFocuserCalibrationComplete.Name = "labelFocuserCalibrationComplete";
			this.labelFocuserCalibrationComplete.Size = new System.Drawing.Size(95, 17);
			this.labelFocuserCalibrationComplete.TabIndex = 18;
			this.labelFocuserCalibrationComplete.Text = "COMPLETE!";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(11, 93);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(327, 58);
			this.label1.TabIndex = 17;
			this.label1.Text = "The calibration process finds the inward and outward limits of motion, and will take several minutes to complete.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// progressBarCalib
			// 
			this.progressBarCalib.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
			this.progressBarCalib.Location = new System.Drawing.Point(88, 60);
			this.progressBarCalib.Margin = new System.Windows.Forms.Padding(2);
			this.progressBarCalib.Name = "progressBarCalib";
			this.progressBarCalib.Size = new System.Drawing.Size(250, 26);
			this.progressBarCalib.Step = 1;
			this.progressBarCalib.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBarCalib.TabIndex = 16;
			// 
			// buttonFocuserCalibBegin
			// 
			this.buttonFocuserCalibBegin.BackColor = System.Drawing.Color.Maroon;
			this.buttonFocuserCalibBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserCalibBegin.Location = new System.Drawing.Point(31, 21);
			this.buttonFocuserCalibBegin.Name = "buttonFocuserCalibBegin";
			this.buttonFocuserCalibBegin.Size = new System.Drawing.Size(113, 23);
			this.buttonFocuserCalibBegin.TabIndex = 0;
			this.buttonFocuserCalibBegin.Text = "Begin";
			this.buttonFocuserCalibBegin.UseVisualStyleBackColor = false;
			this.buttonFocuserCalibBegin.Click += new System.EventHandler(this.buttonFocuserCalibBegin_Click);
			// 
			// buttonFocuserCalibAbort
			// 
			this.buttonFocuserCalibAbort.BackColor = System.Drawing.Color.Maroon;
			this.buttonFocuserCalibAbort.Enabled = false;
			this.buttonFocuserCalibAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserCalibAbort.Location = new System.Drawing.Point(225, 21);
			this.buttonFocuserCalibAbort.Name = "buttonFocuserCalibAbort";
			this.buttonFocuserCalibAbort.Size = new System.Drawing.Size(113, 23);
			this.buttonFocuserCalibAbort.TabIndex = 2;
			this.buttonFocuserCalibAbort.Text = "Force Stop";
			this.buttonFocuserCalibAbort.UseVisualStyleBackColor = false;
			this.buttonFocuserCalibAbort.Click += new System.EventHandler(this.buttonFocuserCalibAbort_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 60);
			this.label4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.label4.Size = new System.Drawing.Size(65, 25);
			this.label4.TabIndex = 1;
			this.label4.Text = "Progress:";
			// 
			// groupBoxFocuserControl
			// 
			this.groupBoxFocuserControl.AutoSize = true;
			this.groupBoxFocuserControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxFocuserControl.Controls.Add(this.label3);
			this.groupBoxFocuserControl.Controls.Add(this.label2);
			this.groupBoxFocuserControl.Controls.Add(this.buttonFocuserMoveIn);
			this.groupBoxFocuserControl.Controls.Add(this.label42);
			this.groupBoxFocuserControl.Controls.Add(this.buttonFocuserMoveOut);
			this.groupBoxFocuserControl.Controls.Add(this.textBoxFocuserPosition);
			this.groupBoxFocuserControl.Controls.Add(this.labelFocuserPosition);
			this.groupBoxFocuserControl.Controls.Add(this.trackBarFocuserRate);
			this.groupBoxFocuserControl.Controls.Add(this.buttonFocuserMoveTo);
			this.groupBoxFocuserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFocuserControl.ForeColor = System.Drawing.Color.White;
			this.groupBoxFocuserControl.Location = new System.Drawing.Point(2, 2);
			this.groupBoxFocuserControl.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserControl.Name = "groupBoxFocuserControl";
			this.groupBoxFocuserControl.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxFocuserControl.Size = new System.Drawing.Size(370, 164);
			this.groupBoxFocuserControl.TabIndex = 10;
			this.groupBoxFocuserControl.TabStop = false;
			this.groupBoxFocuserControl.Text = "Control";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(19, 90);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 17);
			this.label3.TabIndex = 14;
			this.label3.Text = "Rate:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(255, 84);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "(0 - 60,000)";
			// 
			// buttonFocuserMoveIn
			// 
			this.buttonFocuserMoveIn.BackColor = System.Drawing.Color.Maroon;
			this.buttonFocuserMoveIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserMoveIn.Location = new System.Drawing.Point(25, 25);
			this.buttonFocuserMoveIn.Name = "buttonFocuserMoveIn";
			this.buttonFocuserMoveIn.Size = new System.Drawing.Size(113, 23);
			this.buttonFocuserMoveIn.TabIndex = 6;
			this.buttonFocuserMoveIn.Text = "Move In";
			this.buttonFocuserMoveIn.UseVisualStyleBackColor = false;
			this.buttonFocuserMoveIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFocuserMoveIn_MouseDown);
			this.buttonFocuserMoveIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonFocuserMoveIn_MouseUp);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label42.Location = new System.Drawing.Point(123, 122);
			this.label42.Margin = new System.Windows.Forms.Padding(0);
			this.label42.Name = "label42";
			this.label42.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.label42.Size = new System.Drawing.Size(76, 29);
			this.label42.TabIndex = 7;
			this.label42.Text = "Position:";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonFocuserMoveOut
			// 
			this.buttonFocuserMoveOut.BackColor = System.Drawing.Color.Maroon;
			this.buttonFocuserMoveOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserMoveOut.Location = new System.Drawing.Point(25, 54);
			this.buttonFocuserMoveOut.Name = "buttonFocuserMoveOut";
			this.buttonFocuserMoveOut.Size = new System.Drawing.Size(113, 23);
			this.buttonFocuserMoveOut.TabIndex = 8;
			this.buttonFocuserMoveOut.Text = "Move Out";
			this.buttonFocuserMoveOut.UseVisualStyleBackColor = false;
			this.buttonFocuserMoveOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFocuserMoveOut_MouseDown);
			this.buttonFocuserMoveOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonFocuserMoveOut_MouseUp);
			// 
			// textBoxFocuserPosition
			// 
			this.textBoxFocuserPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxFocuserPosition.Location = new System.Drawing.Point(227, 60);
			this.textBoxFocuserPosition.Margin = new System.Windows.Forms.Padding(2);
			this.textBoxFocuserPosition.Name = "textBoxFocuserPosition";
			this.textBoxFocuserPosition.Size = new System.Drawing.Size(114, 23);
			this.textBoxFocuserPosition.TabIndex = 11;
			this.textBoxFocuserPosition.Text = "0";
			// 
			// labelFocuserPosition
			// 
			this.labelFocuserPosition.AutoSize = true;
			this.labelFocuserPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFocuserPosition.Location = new System.Drawing.Point(224, 122);
			this.labelFocuserPosition.Margin = new System.Windows.Forms.Padding(0);
			this.labelFocuserPosition.Name = "labelFocuserPosition";
			this.labelFocuserPosition.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.labelFocuserPosition.Size = new System.Drawing.Size(67, 29);
			this.labelFocuserPosition.TabIndex = 9;
			this.labelFocuserPosition.Text = "00000";
			this.labelFocuserPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trackBarFocuserRate
			// 
			this.trackBarFocuserRate.LargeChange = 1;
			this.trackBarFocuserRate.Location = new System.Drawing.Point(61, 84);
			this.trackBarFocuserRate.Margin = new System.Windows.Forms.Padding(2);
			this.trackBarFocuserRate.Maximum = 3;
			this.trackBarFocuserRate.Minimum = 1;
			this.trackBarFocuserRate.Name = "trackBarFocuserRate";
			this.trackBarFocuserRate.Size = new System.Drawing.Size(77, 45);
			this.trackBarFocuserRate.TabIndex = 13;
			this.trackBarFocuserRate.Value = 3;
			// 
			// buttonFocuserMoveTo
			// 
			this.buttonFocuserMoveTo.BackColor = System.Drawing.Color.Maroon;
			this.buttonFocuserMoveTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserMoveTo.Location = new System.Drawing.Point(227, 25);
			this.buttonFocuserMoveTo.Name = "buttonFocuserMoveTo";
			this.buttonFocuserMoveTo.Size = new System.Drawing.Size(113, 23);
			this.buttonFocuserMoveTo.TabIndex = 10;
			this.buttonFocuserMoveTo.Text = "Move to:";
			this.buttonFocuserMoveTo.UseVisualStyleBackColor = false;
			this.buttonFocuserMoveTo.Click += new System.EventHandler(this.buttonFocuserMoveTo_Click);
			// 
			// panelFocuserCalibrate
			// 
			this.panelFocuserCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelFocuserCalibrate.AutoSize = true;
			this.panelFocuserCalibrate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelFocuserCalibrate.BackColor = System.Drawing.Color.Transparent;
			this.panelFocuserCalibrate.Location = new System.Drawing.Point(5, 155);
			this.panelFocuserCalibrate.Name = "panelFocuserCalibrate";
			this.panelFocuserCalibrate.Size = new System.Drawing.Size(0, 0);
			this.panelFocuserCalibrate.TabIndex = 7;
			// 
			// skyViewer
			// 
			this.skyViewer.AltGridSpacing = 0D;
			this.skyViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.skyViewer.BackColor = System.Drawing.Color.Black;
			this.skyViewer.BrightestMag = -10D;
			this.skyViewer.CanSelectArbitraryPosition = true;
			this.skyViewer.CenterAltDegs = 0D;
			this.skyViewer.CenterAzmDegs = 0D;
			this.skyViewer.ConnectAltAzPoints = false;
			this.skyViewer.CursorPosition = null;
			this.skyViewer.DegsPerEdge = 40D;
			this.skyViewer.ExtendedObjectsToDraw = 2;
			this.skyViewer.FaintestMag = 8D;
			this.skyViewer.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.skyViewer.JulianDay = 2457597.4483960997D;
			this.skyViewer.LocalHorizon = null;
			this.skyViewer.Location = new System.Drawing.Point(0, 0);
			this.skyViewer.Margin = new System.Windows.Forms.Padding(0);
			this.skyViewer.MaxClickSnapRadius = 10D;
			this.skyViewer.Name = "skyViewer";
			this.skyViewer.ObserverLocation = latLon1;
			this.skyViewer.OrientationDegs = 0D;
			this.skyViewer.PreventOverlappingLabels = true;
			this.skyViewer.ProjectionType = ((PWLib.Maths.SphericalProjectionType)(2));
			this.skyViewer.ScaleFactor = 1D;
			this.skyViewer.SelectTargetOnClick = true;
			this.skyViewer.ShowCursorPosition = true;
			this.skyViewer.Size = new System.Drawing.Size(1605, 891);
			this.skyViewer.StarMagLabelLimit = 104D;
			this.skyViewer.TabIndex = 0;
			this.skyViewer.TelescopeAltAz = null;
			this.skyViewer.TelescopeCrosshairRadiusPixels = 8D;
			this.skyViewer.TelescopeHaDec = null;
			this.skyViewer.TelescopeMessage = null;
			this.skyViewer.TelescopeRaDecApp = null;
			this.skyViewer.UseCurrentJulianDay = false;
			this.skyViewer.SkyViewerMouseClick += new PWLibForms.Controls.SkyViewerMouseClickEventHandler(this.skyViewer_SkyViewerMouseClick);
			// 
			// toolTipPointingModel
			// 
			this.toolTipPointingModel.AutoPopDelay = 10000;
			this.toolTipPointingModel.InitialDelay = 500;
			this.toolTipPointingModel.ReshowDelay = 100;
			this.toolTipPointingModel.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipPointingModel.ToolTipTitle = "Pointing Model";
			// 
			// toolTipViaUsb
			// 
			this.toolTipViaUsb.AutoPopDelay = 10000;
			this.toolTipViaUsb.InitialDelay = 500;
			this.toolTipViaUsb.IsBalloon = true;
			this.toolTipViaUsb.ReshowDelay = 100;
			this.toolTipViaUsb.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipViaUsb.ToolTipTitle = "Connection Method";
			// 
			// toolTipViaHC
			// 
			this.toolTipViaHC.AutoPopDelay = 10000;
			this.toolTipViaHC.InitialDelay = 500;
			this.toolTipViaHC.IsBalloon = true;
			this.toolTipViaHC.ReshowDelay = 100;
			this.toolTipViaHC.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipViaHC.ToolTipTitle = "Connection Method";
			// 
			// toolTipViaWiFi
			// 
			this.toolTipViaWiFi.AutoPopDelay = 10000;
			this.toolTipViaWiFi.InitialDelay = 500;
			this.toolTipViaWiFi.IsBalloon = true;
			this.toolTipViaWiFi.ReshowDelay = 100;
			this.toolTipViaWiFi.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTipViaWiFi.ToolTipTitle = "Connection Method";
			// 
			// DorrovanPWIMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1605, 924);
			this.Controls.Add(this.panelFormContents);
			this.Controls.Add(this.menuStrip1);
			this.ForeColor = System.Drawing.Color.White;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(1621, 922);
			this.Name = "DorrovanPWIMainForm";
			this.Text = "(title set in code)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pwi4MainForm_FormClosing);
			this.Load += new System.EventHandler(this.Pwi4DorrovanMainForm_Load);
			this.Shown += new System.EventHandler(this.Pwi4MainForm_Shown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelFormContents.ResumeLayout(false);
			this.tabControlSmall.ResumeLayout(false);
			this.tabPageMount.ResumeLayout(false);
			this.tabPageMount.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBoxStatus.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBoxMoveTelescope.ResumeLayout(false);
			this.groupBoxTelscopeAlignment.ResumeLayout(false);
			this.groupBoxTelescopeSetup.ResumeLayout(false);
			this.groupBoxTelescopeSetup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
			this.tabPageFocuser.ResumeLayout(false);
			this.tabPageFocuser.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.groupBoxFocuserConfiguration.ResumeLayout(false);
			this.groupBoxFocuserConfiguration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFocuserBacklash)).EndInit();
			this.groupBoxFocuserCalibration.ResumeLayout(false);
			this.groupBoxFocuserCalibration.PerformLayout();
			this.groupBoxFocuserControl.ResumeLayout(false);
			this.groupBoxFocuserControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFocuserRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private PWLibForms.Controls.ucNewSkyViewer skyViewer;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gUIErrorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem threadErrorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem throwMultipleGUIErrorsOnTimerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rescanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem commStatsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableLoggingToFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableNonCGXMountsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skyChart1hrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skyChart1hrToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem skyChartNowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem polarAlignToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hideDebugMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem raiseNotificationFromThreadToolStripMenuItem;
		private System.Windows.Forms.Timer timerRefresh;
		private System.Windows.Forms.ToolStripMenuItem addImageCalPointToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem centerStarAndAddToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setMountEncodersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showAlignmentCompleteFormToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem polarAlignAltitudeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem polarAlignAzimuthToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetManualModelModeToolStripMenuItem;
		private System.Windows.Forms.Panel panelFormContents;
		private System.Windows.Forms.ToolStripMenuItem errorHandlingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skyChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showAdvancedMountStatusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem guiderControlsToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControlSmall;
		private System.Windows.Forms.TabPage tabPageMount;
		private System.Windows.Forms.Label labelMountConnectionStatus;
		private System.Windows.Forms.Button buttonMountConnect;
		private System.Windows.Forms.Button buttonGotoHome;
		private System.Windows.Forms.Button buttonTrack;
		private System.Windows.Forms.Button buttonFindTarget;
		private System.Windows.Forms.Button buttonJog;
		private System.Windows.Forms.Label labelTrackingState;
		private System.Windows.Forms.Label labelPointingModelStats;
		private System.Windows.Forms.Button buttonPointXP;
		private System.Windows.Forms.Button buttonAlignMount;
		private System.Windows.Forms.Label labelTextRa2000;
		private System.Windows.Forms.Label labelRa2000;
		private System.Windows.Forms.Label labelTextDec2000;
		private System.Windows.Forms.Label labelDec2000;
		private System.Windows.Forms.Label labelTextAzimuth;
		private System.Windows.Forms.Label labelTextAltitude;
		private System.Windows.Forms.Label labelAzimuth;
		private System.Windows.Forms.Label labelAltitude;
		private System.Windows.Forms.Label labelTextLST;
		private System.Windows.Forms.Label labelLST;
		private System.Windows.Forms.TabPage tabPageFocuser;
		private System.Windows.Forms.Button buttonConfiguration;
		private System.Windows.Forms.Panel panelFocuserCalibrate;
		private System.Windows.Forms.Button buttonFocuserCalibAbort;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonFocuserCalibBegin;
		private System.Windows.Forms.ProgressBar progressBarCalib;
		private System.Windows.Forms.TextBox textBoxFocuserPosition;
		private System.Windows.Forms.Button buttonFocuserMoveTo;
		private System.Windows.Forms.Label labelFocuserPosition;
		private System.Windows.Forms.Button buttonFocuserMoveOut;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Button buttonFocuserMoveIn;
		private System.Windows.Forms.RadioButton radioViaWifi;
		private System.Windows.Forms.RadioButton radioViaUsb;
		private System.Windows.Forms.PictureBox pictureBoxBanner;
		private System.Windows.Forms.RadioButton radioViaHandController;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonASPA;
		private System.Windows.Forms.Button buttonAddStar;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBoxStatus;
		private System.Windows.Forms.Button buttonHideControls;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.ToolStripMenuItem checkNetworktimeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showAllSkyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modifySkyViewerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem altAzGridToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem raDecGridToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem starsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nGOObjectsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem solarSystemObjectsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem galaticPlaneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zenithToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem meridianToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem constelationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem objectNamesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flipEastWestToolStripMenuItem;
		private System.Windows.Forms.Label labelFocuserConnected;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBoxMoveTelescope;
		private System.Windows.Forms.GroupBox groupBoxTelescopeSetup;
		private System.Windows.Forms.GroupBox groupBoxTelscopeAlignment;
		private System.Windows.Forms.GroupBox groupBoxFocuserCalibration;
		private System.Windows.Forms.GroupBox groupBoxFocuserControl;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelStarSenseStatus;
		private System.Windows.Forms.ToolStripMenuItem pointingModelInformationToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTipPointingModel;
		private System.Windows.Forms.ToolTip toolTipViaUsb;
		private System.Windows.Forms.ToolTip toolTipViaHC;
		private System.Windows.Forms.ToolTip toolTipViaWiFi;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TrackBar trackBarFocuserBacklash;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar trackBarFocuserRate;
		private System.Windows.Forms.GroupBox groupBoxFocuserConfiguration;
		private System.Windows.Forms.Label labelFocuserBacklashValue;
		private System.Windows.Forms.Button buttonZoomOut;
		private System.Windows.Forms.Button buttonZoomIn;
		private System.Windows.Forms.Button buttonForceStopMount;
		private System.Windows.Forms.ToolStripMenuItem connectWifiToNetworkToolStripMenuItem;
		private System.Windows.Forms.Button buttonSaveAlignment;
		private System.Windows.Forms.Button buttonCalibrateStarSense;
		private System.Windows.Forms.Label labelFocuserCalibrationComplete;
		private System.Windows.Forms.Button buttonParkMount;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelUTC;
		private System.Windows.Forms.ToolStripMenuItem maxDisplayedStarMagnitudeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem unlimitedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userManualMenuItem;
	}
}
