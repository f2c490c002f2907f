namespace SYNORO.Forms
{
    partial class DorrovanPWIMainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fires every 250 ms and drives timerRefresh_Tick, which polls the mount, focuser, GPS and
        /// StarSense state.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Panel panelFormContents;
        private System.Windows.Forms.PictureBox pictureBoxBanner;
        private System.Windows.Forms.ToolTip toolTipPointingModel;
        private System.Windows.Forms.ToolTip toolTipViaUsb;
        private System.Windows.Forms.ToolTip toolTipViaHC;
        private System.Windows.Forms.ToolTip toolTipViaWiFi;
        private System.Windows.Forms.Button buttonZoomOut;
        private System.Windows.Forms.Button buttonZoomIn;
        private System.Windows.Forms.Label labelAlignment;
        private System.Windows.Forms.Label labelStarsense;
        private System.Windows.Forms.Label labelFocuser;
        private System.Windows.Forms.Label labelMountControls;
        private System.Windows.Forms.Label labelUtilities;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.Label labelSkyViewer;
        private System.Windows.Forms.Label labelGps;
        private System.Windows.Forms.Panel panelTopBar;
        private System.Windows.Forms.Button buttonPinLeftBar;
        /// <summary>
        /// Fires every 25 ms and drives the left bar slide and the connect-label pulse.
        /// </summary>
        private System.Windows.Forms.Timer timerFast;
        private System.Windows.Forms.Label labelConnect;
        private SYNORO.Controls.DotDotDotLabel dotDotDotLabelGps;
        private SYNORO.Controls.DotDotDotLabel dotDotDotLabelStarsense;
        private SYNORO.Controls.DotDotDotLabel dotDotDotLabelFocuser;
        private SYNORO.Controls.DotDotDotLabel dotDotDotLabelMount;
        /// <summary>
        /// The constructor resets the width to labelSkyViewer's width. _updateLeftBar moves the X
        /// position while the bar is unpinned.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel panelLeftBar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAlignOptions;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Panel panelReviewTimeLocation;
        /// <summary>
        /// Checked by default, so a connected GPS with lock supplies the location when an alignment
        /// starts.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableGps;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelLatitude;
        private System.Windows.Forms.Label labelLongitude;
        private System.Windows.Forms.Label labelLocalTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelTimezone;
        private System.Windows.Forms.Label labelNearLocation;
        private System.Windows.Forms.Button buttonChangeTime;
        private System.Windows.Forms.Button buttonChangeLocation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStats;
        private SYNORO.Controls.DataField dataFieldPointingModel;
        private SYNORO.Controls.DataField dataFieldMountState;
        private SYNORO.Controls.DataField dataFieldAltitude;
        private SYNORO.Controls.DataField dataFieldAzimuth;
        private SYNORO.Controls.DataField dataFieldDecJ2000;
        private SYNORO.Controls.DataField dataFieldRaJ2000;
        private SYNORO.Controls.DataField dataFieldLst;
        private SYNORO.Controls.DataField dataFieldUtc;
        private System.Windows.Forms.Button buttonExitPerformAlign;
        private System.Windows.Forms.Panel _alignSelectionPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlignment;
        private SYNORO.Controls.AlignmentInfoPanel alignmentInfoPanel;
        /// <summary>
        /// Row 0 holds the title, row 1 the step view placed by SetView, and row 2 (34 px) the left
        /// and right step buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAlignStep;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonRightAlignStep;
        private System.Windows.Forms.Button buttonLeftAlignStep;
        private System.Windows.Forms.Label labelAlignTitle;
        /// <summary>
        /// The designer sets CanSelectArbitraryPosition to true and UseCurrentJulianDay to false.
        /// The constructor and SetupSkyViewer overwrite both.
        /// </summary>
        private PWLibForms.Controls.ucNewSkyViewer skyViewer;
        private System.Windows.Forms.Label labelFindTargets;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorrovanPWIMainForm));
            PWLib.Astro.LatLon latLon1 = new PWLib.Astro.LatLon();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.panelFormContents = new System.Windows.Forms.Panel();
            this.tableLayoutPanelAlignment = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelAlignStep = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonRightAlignStep = new System.Windows.Forms.Button();
            this.buttonLeftAlignStep = new System.Windows.Forms.Button();
            this.labelAlignTitle = new System.Windows.Forms.Label();
            this.alignmentInfoPanel = new SYNORO.Controls.AlignmentInfoPanel();
            this._alignSelectionPanel = new System.Windows.Forms.Panel();
            this.buttonExitPerformAlign = new System.Windows.Forms.Button();
            this.panelReviewTimeLocation = new System.Windows.Forms.Panel();
            this.checkBoxEnableGps = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelLocalTime = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelTimezone = new System.Windows.Forms.Label();
            this.labelNearLocation = new System.Windows.Forms.Label();
            this.buttonChangeTime = new System.Windows.Forms.Button();
            this.buttonChangeLocation = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.flowLayoutPanelAlignOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLeftBar = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.buttonPinLeftBar = new System.Windows.Forms.Button();
            this.pictureBoxBanner = new System.Windows.Forms.PictureBox();
            this.labelConnect = new System.Windows.Forms.Label();
            this.labelAlignment = new System.Windows.Forms.Label();
            this.labelFindTargets = new System.Windows.Forms.Label();
            this.labelMountControls = new System.Windows.Forms.Label();
            this.labelFocuser = new System.Windows.Forms.Label();
            this.labelStarsense = new System.Windows.Forms.Label();
            this.labelGps = new System.Windows.Forms.Label();
            this.labelSkyViewer = new System.Windows.Forms.Label();
            this.labelUtilities = new System.Windows.Forms.Label();
            this.labelHelp = new System.Windows.Forms.Label();
            this.flowLayoutPanelStats = new System.Windows.Forms.FlowLayoutPanel();
            this.dataFieldPointingModel = new SYNORO.Controls.DataField();
            this.dataFieldMountState = new SYNORO.Controls.DataField();
            this.dataFieldAltitude = new SYNORO.Controls.DataField();
            this.dataFieldAzimuth = new SYNORO.Controls.DataField();
            this.dataFieldDecJ2000 = new SYNORO.Controls.DataField();
            this.dataFieldRaJ2000 = new SYNORO.Controls.DataField();
            this.dataFieldLst = new SYNORO.Controls.DataField();
            this.dataFieldUtc = new SYNORO.Controls.DataField();
            this.dotDotDotLabelGps = new SYNORO.Controls.DotDotDotLabel();
            this.dotDotDotLabelStarsense = new SYNORO.Controls.DotDotDotLabel();
            this.dotDotDotLabelFocuser = new SYNORO.Controls.DotDotDotLabel();
            this.dotDotDotLabelMount = new SYNORO.Controls.DotDotDotLabel();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.skyViewer = new PWLibForms.Controls.ucNewSkyViewer();
            this.toolTipPointingModel = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipViaUsb = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipViaHC = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipViaWiFi = new System.Windows.Forms.ToolTip(this.components);
            this.timerFast = new System.Windows.Forms.Timer(this.components);
            this.panelFormContents.SuspendLayout();
            this.tableLayoutPanelAlignment.SuspendLayout();
            this.tableLayoutPanelAlignStep.SuspendLayout();
            this.panel2.SuspendLayout();
            this._alignSelectionPanel.SuspendLayout();
            this.panelReviewTimeLocation.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelLeftBar.SuspendLayout();
            this.panelTopBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).BeginInit();
            this.flowLayoutPanelStats.SuspendLayout();
            this.SuspendLayout();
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
            this.panelFormContents.Controls.Add(this.tableLayoutPanelAlignment);
            this.panelFormContents.Controls.Add(this._alignSelectionPanel);
            this.panelFormContents.Controls.Add(this.panelLeftBar);
            this.panelFormContents.Controls.Add(this.flowLayoutPanelStats);
            this.panelFormContents.Controls.Add(this.dotDotDotLabelGps);
            this.panelFormContents.Controls.Add(this.dotDotDotLabelStarsense);
            this.panelFormContents.Controls.Add(this.dotDotDotLabelFocuser);
            this.panelFormContents.Controls.Add(this.dotDotDotLabelMount);
            this.panelFormContents.Controls.Add(this.buttonZoomOut);
            this.panelFormContents.Controls.Add(this.buttonZoomIn);
            this.panelFormContents.Controls.Add(this.skyViewer);
            this.panelFormContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormContents.Location = new System.Drawing.Point(0, 0);
            this.panelFormContents.Name = "panelFormContents";
            this.panelFormContents.Size = new System.Drawing.Size(1283, 682);
            this.panelFormContents.TabIndex = 2;
            // 
            // tableLayoutPanelAlignment
            // 
            this.tableLayoutPanelAlignment.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tableLayoutPanelAlignment.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAlignment.ColumnCount = 2;
            this.tableLayoutPanelAlignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.48397F));
            this.tableLayoutPanelAlignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.51603F));
            this.tableLayoutPanelAlignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanelAlignment.Controls.Add(this.tableLayoutPanelAlignStep, 0, 0);
            this.tableLayoutPanelAlignment.Controls.Add(this.alignmentInfoPanel, 1, 0);
            this.tableLayoutPanelAlignment.Location = new System.Drawing.Point(529, 408);
            this.tableLayoutPanelAlignment.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelAlignment.Name = "tableLayoutPanelAlignment";
            this.tableLayoutPanelAlignment.RowCount = 1;
            this.tableLayoutPanelAlignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAlignment.Size = new System.Drawing.Size(833, 271);
            this.tableLayoutPanelAlignment.TabIndex = 34;
            // 
            // tableLayoutPanelAlignStep
            // 
            this.tableLayoutPanelAlignStep.ColumnCount = 1;
            this.tableLayoutPanelAlignStep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAlignStep.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanelAlignStep.Controls.Add(this.labelAlignTitle, 0, 0);
            this.tableLayoutPanelAlignStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAlignStep.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelAlignStep.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelAlignStep.Name = "tableLayoutPanelAlignStep";
            this.tableLayoutPanelAlignStep.RowCount = 3;
            this.tableLayoutPanelAlignStep.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelAlignStep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAlignStep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelAlignStep.Size = new System.Drawing.Size(224, 265);
            this.tableLayoutPanelAlignStep.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.buttonRightAlignStep);
            this.panel2.Controls.Add(this.buttonLeftAlignStep);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 233);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 30);
            this.panel2.TabIndex = 0;
            // 
            // buttonRightAlignStep
            // 
            this.buttonRightAlignStep.AutoSize = true;
            this.buttonRightAlignStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRightAlignStep.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonRightAlignStep.Location = new System.Drawing.Point(178, 0);
            this.buttonRightAlignStep.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRightAlignStep.Name = "buttonRightAlignStep";
            this.buttonRightAlignStep.Size = new System.Drawing.Size(42, 30);
            this.buttonRightAlignStep.TabIndex = 1;
            this.buttonRightAlignStep.Text = "Right";
            this.buttonRightAlignStep.UseVisualStyleBackColor = true;
            // 
            // buttonLeftAlignStep
            // 
            this.buttonLeftAlignStep.AutoSize = true;
            this.buttonLeftAlignStep.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonLeftAlignStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonLeftAlignStep.Location = new System.Drawing.Point(0, 0);
            this.buttonLeftAlignStep.Margin = new System.Windows.Forms.Padding(2);
            this.buttonLeftAlignStep.Name = "buttonLeftAlignStep";
            this.buttonLeftAlignStep.Size = new System.Drawing.Size(35, 30);
            this.buttonLeftAlignStep.TabIndex = 0;
            this.buttonLeftAlignStep.Text = "Left";
            this.buttonLeftAlignStep.UseVisualStyleBackColor = true;
            // 
            // labelAlignTitle
            // 
            this.labelAlignTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAlignTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAlignTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlignTitle.Location = new System.Drawing.Point(2, 0);
            this.labelAlignTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAlignTitle.Name = "labelAlignTitle";
            this.labelAlignTitle.Size = new System.Drawing.Size(220, 36);
            this.labelAlignTitle.TabIndex = 1;
            this.labelAlignTitle.Text = "Title";
            this.labelAlignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alignmentInfoPanel
            // 
            this.alignmentInfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(62)))), ((int)(((byte)(72)))));
            this.alignmentInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alignmentInfoPanel.Font = new System.Drawing.Font("Verdana", 8F);
            this.alignmentInfoPanel.Location = new System.Drawing.Point(232, 3);
            this.alignmentInfoPanel.Margin = new System.Windows.Forms.Padding(2);
            this.alignmentInfoPanel.Name = "alignmentInfoPanel";
            this.alignmentInfoPanel.Size = new System.Drawing.Size(598, 265);
            this.alignmentInfoPanel.TabIndex = 35;
            // 
            // _alignSelectionPanel
            // 
            this._alignSelectionPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._alignSelectionPanel.AutoSize = true;
            this._alignSelectionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._alignSelectionPanel.Controls.Add(this.buttonExitPerformAlign);
            this._alignSelectionPanel.Controls.Add(this.panelReviewTimeLocation);
            this._alignSelectionPanel.Controls.Add(this.labelHeader);
            this._alignSelectionPanel.Controls.Add(this.flowLayoutPanelAlignOptions);
            this._alignSelectionPanel.Location = new System.Drawing.Point(271, 379);
            this._alignSelectionPanel.Margin = new System.Windows.Forms.Padding(1);
            this._alignSelectionPanel.Name = "_alignSelectionPanel";
            this._alignSelectionPanel.Size = new System.Drawing.Size(752, 300);
            this._alignSelectionPanel.TabIndex = 32;
            // 
            // buttonExitPerformAlign
            // 
            this.buttonExitPerformAlign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExitPerformAlign.AutoSize = true;
            this.buttonExitPerformAlign.BackColor = System.Drawing.Color.Transparent;
            this.buttonExitPerformAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExitPerformAlign.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExitPerformAlign.Location = new System.Drawing.Point(726, 1);
            this.buttonExitPerformAlign.Margin = new System.Windows.Forms.Padding(1);
            this.buttonExitPerformAlign.Name = "buttonExitPerformAlign";
            this.buttonExitPerformAlign.Size = new System.Drawing.Size(23, 21);
            this.buttonExitPerformAlign.TabIndex = 34;
            this.buttonExitPerformAlign.Text = "X";
            this.buttonExitPerformAlign.UseVisualStyleBackColor = false;
            this.buttonExitPerformAlign.Click += new System.EventHandler(this.buttonExitPerformAlign_Click);
            // 
            // panelReviewTimeLocation
            // 
            this.panelReviewTimeLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReviewTimeLocation.Controls.Add(this.checkBoxEnableGps);
            this.panelReviewTimeLocation.Controls.Add(this.label9);
            this.panelReviewTimeLocation.Controls.Add(this.tableLayoutPanel1);
            this.panelReviewTimeLocation.Controls.Add(this.buttonChangeTime);
            this.panelReviewTimeLocation.Controls.Add(this.buttonChangeLocation);
            this.panelReviewTimeLocation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelReviewTimeLocation.Location = new System.Drawing.Point(0, 0);
            this.panelReviewTimeLocation.Margin = new System.Windows.Forms.Padding(0);
            this.panelReviewTimeLocation.Name = "panelReviewTimeLocation";
            this.panelReviewTimeLocation.Size = new System.Drawing.Size(372, 298);
            this.panelReviewTimeLocation.TabIndex = 21;
            // 
            // checkBoxEnableGps
            // 
            this.checkBoxEnableGps.AutoSize = true;
            this.checkBoxEnableGps.Checked = true;
            this.checkBoxEnableGps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableGps.Location = new System.Drawing.Point(21, 196);
            this.checkBoxEnableGps.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxEnableGps.Name = "checkBoxEnableGps";
            this.checkBoxEnableGps.Size = new System.Drawing.Size(84, 17);
            this.checkBoxEnableGps.TabIndex = 10;
            this.checkBoxEnableGps.Text = "Enable GPS";
            this.checkBoxEnableGps.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 8);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label9.Size = new System.Drawing.Size(257, 27);
            this.label9.TabIndex = 6;
            this.label9.Text = "Review Time and Location";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelLatitude, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLongitude, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelLocalTime, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelTimezone, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelNearLocation, 0, 0);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 51);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(281, 122);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 46);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(3);
            this.label10.Size = new System.Drawing.Size(54, 19);
            this.label10.TabIndex = 1;
            this.label10.Text = "Latitude:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 65);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(3);
            this.label11.Size = new System.Drawing.Size(63, 19);
            this.label11.TabIndex = 1;
            this.label11.Text = "Longitude:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 84);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(3);
            this.label12.Size = new System.Drawing.Size(64, 19);
            this.label12.TabIndex = 1;
            this.label12.Text = "Local time:";
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Location = new System.Drawing.Point(73, 46);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Padding = new System.Windows.Forms.Padding(3);
            this.labelLatitude.Size = new System.Drawing.Size(55, 19);
            this.labelLatitude.TabIndex = 1;
            this.labelLatitude.Text = "00:00:00";
            // 
            // labelLongitude
            // 
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Location = new System.Drawing.Point(73, 65);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Padding = new System.Windows.Forms.Padding(3);
            this.labelLongitude.Size = new System.Drawing.Size(64, 19);
            this.labelLongitude.TabIndex = 1;
            this.labelLongitude.Text = "-000:00:00";
            // 
            // labelLocalTime
            // 
            this.labelLocalTime.AutoSize = true;
            this.labelLocalTime.Location = new System.Drawing.Point(73, 84);
            this.labelLocalTime.Name = "labelLocalTime";
            this.labelLocalTime.Padding = new System.Windows.Forms.Padding(3);
            this.labelLocalTime.Size = new System.Drawing.Size(74, 19);
            this.labelLocalTime.TabIndex = 1;
            this.labelLocalTime.Text = "00:00:00 PM";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 103);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(3);
            this.label13.Size = new System.Drawing.Size(62, 19);
            this.label13.TabIndex = 1;
            this.label13.Text = "Timezone:";
            // 
            // labelTimezone
            // 
            this.labelTimezone.AutoSize = true;
            this.labelTimezone.Location = new System.Drawing.Point(73, 103);
            this.labelTimezone.Name = "labelTimezone";
            this.labelTimezone.Padding = new System.Windows.Forms.Padding(3);
            this.labelTimezone.Size = new System.Drawing.Size(108, 19);
            this.labelTimezone.TabIndex = 1;
            this.labelTimezone.Text = "timezone name here";
            // 
            // labelNearLocation
            // 
            this.labelNearLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNearLocation.Location = new System.Drawing.Point(3, 0);
            this.labelNearLocation.Name = "labelNearLocation";
            this.labelNearLocation.Padding = new System.Windows.Forms.Padding(3);
            this.labelNearLocation.Size = new System.Drawing.Size(275, 46);
            this.labelNearLocation.TabIndex = 1;
            this.labelNearLocation.Text = "Near [some location description goes here]";
            this.tableLayoutPanel1.SetColumnSpan(this.labelNearLocation, 2);
            // 
            // buttonChangeTime
            // 
            this.buttonChangeTime.AutoSize = true;
            this.buttonChangeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChangeTime.Location = new System.Drawing.Point(208, 241);
            this.buttonChangeTime.Name = "buttonChangeTime";
            this.buttonChangeTime.Size = new System.Drawing.Size(145, 32);
            this.buttonChangeTime.TabIndex = 9;
            this.buttonChangeTime.Text = "Change Time...";
            this.buttonChangeTime.UseVisualStyleBackColor = true;
            this.buttonChangeTime.Click += new System.EventHandler(this.buttonChangeTime_Click);
            // 
            // buttonChangeLocation
            // 
            this.buttonChangeLocation.AutoSize = true;
            this.buttonChangeLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChangeLocation.Location = new System.Drawing.Point(15, 241);
            this.buttonChangeLocation.Name = "buttonChangeLocation";
            this.buttonChangeLocation.Size = new System.Drawing.Size(169, 32);
            this.buttonChangeLocation.TabIndex = 7;
            this.buttonChangeLocation.Text = "Change Location...";
            this.buttonChangeLocation.UseVisualStyleBackColor = true;
            this.buttonChangeLocation.Click += new System.EventHandler(this.buttonChangeLocation_Click);
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.Location = new System.Drawing.Point(373, 8);
            this.labelHeader.Margin = new System.Windows.Forms.Padding(1);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Padding = new System.Windows.Forms.Padding(1);
            this.labelHeader.Size = new System.Drawing.Size(275, 26);
            this.labelHeader.TabIndex = 3;
            this.labelHeader.Text = "Select an Alignment Method";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanelAlignOptions
            // 
            this.flowLayoutPanelAlignOptions.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelAlignOptions.Location = new System.Drawing.Point(377, 51);
            this.flowLayoutPanelAlignOptions.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanelAlignOptions.Name = "flowLayoutPanelAlignOptions";
            this.flowLayoutPanelAlignOptions.Size = new System.Drawing.Size(365, 242);
            this.flowLayoutPanelAlignOptions.TabIndex = 20;
            // 
            // panelLeftBar
            // 
            this.panelLeftBar.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.panelLeftBar.BackColor = System.Drawing.Color.DimGray;
            this.panelLeftBar.Controls.Add(this.panelTopBar);
            this.panelLeftBar.Controls.Add(this.labelConnect);
            this.panelLeftBar.Controls.Add(this.labelAlignment);
            this.panelLeftBar.Controls.Add(this.labelFindTargets);
            this.panelLeftBar.Controls.Add(this.labelMountControls);
            this.panelLeftBar.Controls.Add(this.labelFocuser);
            this.panelLeftBar.Controls.Add(this.labelStarsense);
            this.panelLeftBar.Controls.Add(this.labelGps);
            this.panelLeftBar.Controls.Add(this.labelSkyViewer);
            this.panelLeftBar.Controls.Add(this.labelUtilities);
            this.panelLeftBar.Controls.Add(this.labelHelp);
            this.panelLeftBar.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLeftBar.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftBar.Name = "panelLeftBar";
            this.panelLeftBar.Size = new System.Drawing.Size(171, 682);
            this.panelLeftBar.TabIndex = 25;
            this.panelLeftBar.WrapContents = false;
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.Color.DimGray;
            this.panelTopBar.Controls.Add(this.buttonPinLeftBar);
            this.panelTopBar.Controls.Add(this.pictureBoxBanner);
            this.panelTopBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopBar.Location = new System.Drawing.Point(0, 0);
            this.panelTopBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopBar.Name = "panelTopBar";
            this.panelTopBar.Size = new System.Drawing.Size(170, 31);
            this.panelTopBar.TabIndex = 26;
            // 
            // buttonPinLeftBar
            // 
            this.buttonPinLeftBar.BackColor = System.Drawing.Color.Transparent;
            this.buttonPinLeftBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPinLeftBar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.buttonPinLeftBar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPinLeftBar.Image = ((System.Drawing.Image)(resources.GetObject("buttonPinLeftBar.Image")));
            this.buttonPinLeftBar.Location = new System.Drawing.Point(147, 0);
            this.buttonPinLeftBar.Margin = new System.Windows.Forms.Padding(1);
            this.buttonPinLeftBar.Name = "buttonPinLeftBar";
            this.buttonPinLeftBar.Size = new System.Drawing.Size(23, 31);
            this.buttonPinLeftBar.TabIndex = 26;
            this.buttonPinLeftBar.UseVisualStyleBackColor = false;
            this.buttonPinLeftBar.Click += new System.EventHandler(this.buttonPinLeftBar_Click);
            // 
            // pictureBoxBanner
            // 
            this.pictureBoxBanner.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBanner.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxBanner.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBanner.Image")));
            this.pictureBoxBanner.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxBanner.InitialImage")));
            this.pictureBoxBanner.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBanner.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBoxBanner.Name = "pictureBoxBanner";
            this.pictureBoxBanner.Size = new System.Drawing.Size(135, 31);
            this.pictureBoxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBanner.TabIndex = 1;
            this.pictureBoxBanner.TabStop = false;
            // 
            // labelConnect
            // 
            this.labelConnect.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelConnect.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnect.Image = ((System.Drawing.Image)(resources.GetObject("labelConnect.Image")));
            this.labelConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelConnect.Location = new System.Drawing.Point(0, 31);
            this.labelConnect.Margin = new System.Windows.Forms.Padding(0);
            this.labelConnect.Name = "labelConnect";
            this.labelConnect.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelConnect.Size = new System.Drawing.Size(170, 42);
            this.labelConnect.TabIndex = 26;
            this.labelConnect.Text = "Connection";
            this.labelConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAlignment
            // 
            this.labelAlignment.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelAlignment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelAlignment.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlignment.Image = ((System.Drawing.Image)(resources.GetObject("labelAlignment.Image")));
            this.labelAlignment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAlignment.Location = new System.Drawing.Point(0, 73);
            this.labelAlignment.Margin = new System.Windows.Forms.Padding(0);
            this.labelAlignment.Name = "labelAlignment";
            this.labelAlignment.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelAlignment.Size = new System.Drawing.Size(170, 42);
            this.labelAlignment.TabIndex = 16;
            this.labelAlignment.Text = "Alignment";
            this.labelAlignment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFindTargets
            // 
            this.labelFindTargets.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelFindTargets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelFindTargets.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFindTargets.Image = ((System.Drawing.Image)(resources.GetObject("labelFindTargets.Image")));
            this.labelFindTargets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFindTargets.Location = new System.Drawing.Point(0, 115);
            this.labelFindTargets.Margin = new System.Windows.Forms.Padding(0);
            this.labelFindTargets.Name = "labelFindTargets";
            this.labelFindTargets.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelFindTargets.Size = new System.Drawing.Size(170, 42);
            this.labelFindTargets.TabIndex = 36;
            this.labelFindTargets.Text = "Find Targets";
            this.labelFindTargets.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMountControls
            // 
            this.labelMountControls.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelMountControls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelMountControls.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMountControls.Image = ((System.Drawing.Image)(resources.GetObject("labelMountControls.Image")));
            this.labelMountControls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMountControls.Location = new System.Drawing.Point(0, 157);
            this.labelMountControls.Margin = new System.Windows.Forms.Padding(0);
            this.labelMountControls.Name = "labelMountControls";
            this.labelMountControls.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelMountControls.Size = new System.Drawing.Size(170, 42);
            this.labelMountControls.TabIndex = 17;
            this.labelMountControls.Text = "Mount";
            this.labelMountControls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFocuser
            // 
            this.labelFocuser.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelFocuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelFocuser.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFocuser.Image = ((System.Drawing.Image)(resources.GetObject("labelFocuser.Image")));
            this.labelFocuser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFocuser.Location = new System.Drawing.Point(0, 199);
            this.labelFocuser.Margin = new System.Windows.Forms.Padding(0);
            this.labelFocuser.Name = "labelFocuser";
            this.labelFocuser.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelFocuser.Size = new System.Drawing.Size(170, 42);
            this.labelFocuser.TabIndex = 18;
            this.labelFocuser.Text = "Focuser";
            this.labelFocuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStarsense
            // 
            this.labelStarsense.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelStarsense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelStarsense.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStarsense.Image = ((System.Drawing.Image)(resources.GetObject("labelStarsense.Image")));
            this.labelStarsense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStarsense.Location = new System.Drawing.Point(0, 241);
            this.labelStarsense.Margin = new System.Windows.Forms.Padding(0);
            this.labelStarsense.Name = "labelStarsense";
            this.labelStarsense.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelStarsense.Size = new System.Drawing.Size(170, 42);
            this.labelStarsense.TabIndex = 19;
            this.labelStarsense.Text = "StarSense";
            this.labelStarsense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGps
            // 
            this.labelGps.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelGps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelGps.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGps.Image = ((System.Drawing.Image)(resources.GetObject("labelGps.Image")));
            this.labelGps.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGps.Location = new System.Drawing.Point(0, 283);
            this.labelGps.Margin = new System.Windows.Forms.Padding(0);
            this.labelGps.Name = "labelGps";
            this.labelGps.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelGps.Size = new System.Drawing.Size(170, 42);
            this.labelGps.TabIndex = 20;
            this.labelGps.Text = "GPS";
            this.labelGps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSkyViewer
            // 
            this.labelSkyViewer.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelSkyViewer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelSkyViewer.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSkyViewer.Image = ((System.Drawing.Image)(resources.GetObject("labelSkyViewer.Image")));
            this.labelSkyViewer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSkyViewer.Location = new System.Drawing.Point(0, 325);
            this.labelSkyViewer.Margin = new System.Windows.Forms.Padding(0);
            this.labelSkyViewer.Name = "labelSkyViewer";
            this.labelSkyViewer.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelSkyViewer.Size = new System.Drawing.Size(170, 42);
            this.labelSkyViewer.TabIndex = 21;
            this.labelSkyViewer.Text = "Sky Viewer";
            this.labelSkyViewer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelUtilities
            // 
            this.labelUtilities.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelUtilities.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelUtilities.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUtilities.Image = ((System.Drawing.Image)(resources.GetObject("labelUtilities.Image")));
            this.labelUtilities.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUtilities.Location = new System.Drawing.Point(0, 367);
            this.labelUtilities.Margin = new System.Windows.Forms.Padding(0);
            this.labelUtilities.Name = "labelUtilities";
            this.labelUtilities.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelUtilities.Size = new System.Drawing.Size(170, 42);
            this.labelUtilities.TabIndex = 23;
            this.labelUtilities.Text = "Utilities";
            this.labelUtilities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHelp
            // 
            this.labelHelp.BackColor = System.Drawing.Color.SaddleBrown;
            this.labelHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelHelp.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelp.Image = ((System.Drawing.Image)(resources.GetObject("labelHelp.Image")));
            this.labelHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHelp.Location = new System.Drawing.Point(0, 409);
            this.labelHelp.Margin = new System.Windows.Forms.Padding(0);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelHelp.Size = new System.Drawing.Size(170, 42);
            this.labelHelp.TabIndex = 22;
            this.labelHelp.Text = "Help";
            this.labelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanelStats
            // 
            this.flowLayoutPanelStats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelStats.AutoSize = true;
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldPointingModel);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldMountState);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldAltitude);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldAzimuth);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldDecJ2000);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldRaJ2000);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldLst);
            this.flowLayoutPanelStats.Controls.Add(this.dataFieldUtc);
            this.flowLayoutPanelStats.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelStats.Location = new System.Drawing.Point(171, 0);
            this.flowLayoutPanelStats.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanelStats.Name = "flowLayoutPanelStats";
            this.flowLayoutPanelStats.Size = new System.Drawing.Size(1111, 42);
            this.flowLayoutPanelStats.TabIndex = 33;
            // 
            // dataFieldPointingModel
            // 
            this.dataFieldPointingModel.AutoSize = true;
            this.dataFieldPointingModel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldPointingModel.Color = System.Drawing.Color.White;
            this.dataFieldPointingModel.Location = new System.Drawing.Point(956, 1);
            this.dataFieldPointingModel.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldPointingModel.Name = "dataFieldPointingModel";
            this.dataFieldPointingModel.Size = new System.Drawing.Size(154, 19);
            this.dataFieldPointingModel.TabIndex = 41;
            this.dataFieldPointingModel.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldPointingModel.TheName = "Pointing Model:";
            this.dataFieldPointingModel.Value = "0 points";
            // 
            // dataFieldMountState
            // 
            this.dataFieldMountState.AutoSize = true;
            this.dataFieldMountState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldMountState.Color = System.Drawing.Color.White;
            this.dataFieldMountState.Location = new System.Drawing.Point(768, 1);
            this.dataFieldMountState.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldMountState.Name = "dataFieldMountState";
            this.dataFieldMountState.Size = new System.Drawing.Size(174, 19);
            this.dataFieldMountState.TabIndex = 35;
            this.dataFieldMountState.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldMountState.TheName = "Mount State:";
            this.dataFieldMountState.Value = "Not Connected";
            // 
            // dataFieldAltitude
            // 
            this.dataFieldAltitude.AutoSize = true;
            this.dataFieldAltitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldAltitude.Color = System.Drawing.Color.White;
            this.dataFieldAltitude.Location = new System.Drawing.Point(627, 1);
            this.dataFieldAltitude.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldAltitude.Name = "dataFieldAltitude";
            this.dataFieldAltitude.Size = new System.Drawing.Size(127, 19);
            this.dataFieldAltitude.TabIndex = 43;
            this.dataFieldAltitude.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldAltitude.TheName = "Altitude:";
            this.dataFieldAltitude.Value = "00:00:00.0";
            // 
            // dataFieldAzimuth
            // 
            this.dataFieldAzimuth.AutoSize = true;
            this.dataFieldAzimuth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldAzimuth.Color = System.Drawing.Color.White;
            this.dataFieldAzimuth.Location = new System.Drawing.Point(485, 1);
            this.dataFieldAzimuth.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldAzimuth.Name = "dataFieldAzimuth";
            this.dataFieldAzimuth.Size = new System.Drawing.Size(128, 19);
            this.dataFieldAzimuth.TabIndex = 44;
            this.dataFieldAzimuth.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldAzimuth.TheName = "Azimuth:";
            this.dataFieldAzimuth.Value = "00:00:00.0";
            // 
            // dataFieldDecJ2000
            // 
            this.dataFieldDecJ2000.AutoSize = true;
            this.dataFieldDecJ2000.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldDecJ2000.Color = System.Drawing.Color.White;
            this.dataFieldDecJ2000.Location = new System.Drawing.Point(326, 1);
            this.dataFieldDecJ2000.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldDecJ2000.Name = "dataFieldDecJ2000";
            this.dataFieldDecJ2000.Size = new System.Drawing.Size(145, 19);
            this.dataFieldDecJ2000.TabIndex = 45;
            this.dataFieldDecJ2000.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldDecJ2000.TheName = "Dec J2000:";
            this.dataFieldDecJ2000.Value = "00:00:00.0";
            // 
            // dataFieldRaJ2000
            // 
            this.dataFieldRaJ2000.AutoSize = true;
            this.dataFieldRaJ2000.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldRaJ2000.Color = System.Drawing.Color.White;
            this.dataFieldRaJ2000.Location = new System.Drawing.Point(173, 1);
            this.dataFieldRaJ2000.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldRaJ2000.Name = "dataFieldRaJ2000";
            this.dataFieldRaJ2000.Size = new System.Drawing.Size(139, 19);
            this.dataFieldRaJ2000.TabIndex = 36;
            this.dataFieldRaJ2000.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldRaJ2000.TheName = "RA J2000:";
            this.dataFieldRaJ2000.Value = "00:00:00.0";
            // 
            // dataFieldLst
            // 
            this.dataFieldLst.AutoSize = true;
            this.dataFieldLst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldLst.Color = System.Drawing.Color.White;
            this.dataFieldLst.Location = new System.Drawing.Point(52, 1);
            this.dataFieldLst.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldLst.Name = "dataFieldLst";
            this.dataFieldLst.Size = new System.Drawing.Size(107, 19);
            this.dataFieldLst.TabIndex = 47;
            this.dataFieldLst.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldLst.TheName = "LST:";
            this.dataFieldLst.Value = "00:00:00.0";
            // 
            // dataFieldUtc
            // 
            this.dataFieldUtc.AutoSize = true;
            this.dataFieldUtc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataFieldUtc.Color = System.Drawing.Color.White;
            this.dataFieldUtc.Location = new System.Drawing.Point(1001, 22);
            this.dataFieldUtc.Margin = new System.Windows.Forms.Padding(13, 1, 1, 1);
            this.dataFieldUtc.Name = "dataFieldUtc";
            this.dataFieldUtc.Size = new System.Drawing.Size(109, 19);
            this.dataFieldUtc.TabIndex = 46;
            this.dataFieldUtc.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dataFieldUtc.TheName = "UTC:";
            this.dataFieldUtc.Value = "00:00:00.0";
            // 
            // dotDotDotLabelGps
            // 
            this.dotDotDotLabelGps.AutoSize = true;
            this.dotDotDotLabelGps.BackColor = System.Drawing.Color.Transparent;
            this.dotDotDotLabelGps.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dotDotDotLabelGps.Location = new System.Drawing.Point(175, 253);
            this.dotDotDotLabelGps.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.dotDotDotLabelGps.Name = "dotDotDotLabelGps";
            this.dotDotDotLabelGps.Size = new System.Drawing.Size(81, 17);
            this.dotDotDotLabelGps.TabIndex = 29;
            this.dotDotDotLabelGps.Text = "Searching";
            // 
            // dotDotDotLabelStarsense
            // 
            this.dotDotDotLabelStarsense.AutoSize = true;
            this.dotDotDotLabelStarsense.BackColor = System.Drawing.Color.Transparent;
            this.dotDotDotLabelStarsense.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dotDotDotLabelStarsense.Location = new System.Drawing.Point(175, 212);
            this.dotDotDotLabelStarsense.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.dotDotDotLabelStarsense.Name = "dotDotDotLabelStarsense";
            this.dotDotDotLabelStarsense.Size = new System.Drawing.Size(96, 17);
            this.dotDotDotLabelStarsense.TabIndex = 28;
            this.dotDotDotLabelStarsense.Text = "Searching...";
            // 
            // dotDotDotLabelFocuser
            // 
            this.dotDotDotLabelFocuser.AutoSize = true;
            this.dotDotDotLabelFocuser.BackColor = System.Drawing.Color.Transparent;
            this.dotDotDotLabelFocuser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dotDotDotLabelFocuser.Location = new System.Drawing.Point(175, 170);
            this.dotDotDotLabelFocuser.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.dotDotDotLabelFocuser.Name = "dotDotDotLabelFocuser";
            this.dotDotDotLabelFocuser.Size = new System.Drawing.Size(81, 17);
            this.dotDotDotLabelFocuser.TabIndex = 27;
            this.dotDotDotLabelFocuser.Text = "Searching";
            // 
            // dotDotDotLabelMount
            // 
            this.dotDotDotLabelMount.AutoSize = true;
            this.dotDotDotLabelMount.BackColor = System.Drawing.Color.Transparent;
            this.dotDotDotLabelMount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dotDotDotLabelMount.Location = new System.Drawing.Point(175, 129);
            this.dotDotDotLabelMount.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.dotDotDotLabelMount.Name = "dotDotDotLabelMount";
            this.dotDotDotLabelMount.Size = new System.Drawing.Size(96, 17);
            this.dotDotDotLabelMount.TabIndex = 26;
            this.dotDotDotLabelMount.Text = "Searching...";
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonZoomOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(12)))), ((int)(((byte)(12)))));
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonZoomOut.Location = new System.Drawing.Point(1235, 309);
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
            this.buttonZoomIn.Location = new System.Drawing.Point(1235, 268);
            this.buttonZoomIn.Margin = new System.Windows.Forms.Padding(2);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(40, 39);
            this.buttonZoomIn.TabIndex = 9;
            this.buttonZoomIn.Text = "+";
            this.buttonZoomIn.UseVisualStyleBackColor = false;
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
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
            this.skyViewer.ExtendedObjectsToDraw = ((uint)(2u));
            this.skyViewer.FaintestMag = 6D;
            this.skyViewer.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skyViewer.JulianDay = 2457597.448396206D;
            this.skyViewer.LocalHorizon = null;
            this.skyViewer.Location = new System.Drawing.Point(0, 0);
            this.skyViewer.Margin = new System.Windows.Forms.Padding(0);
            this.skyViewer.MaxClickSnapRadius = 10D;
            this.skyViewer.Name = "skyViewer";
            this.skyViewer.ObserverLocation = latLon1;
            this.skyViewer.OrientationDegs = 0D;
            this.skyViewer.PreventOverlappingLabels = true;
            this.skyViewer.ProjectionType = PWLib.Maths.SphericalProjectionType.Orthographic;
            this.skyViewer.ScaleFactor = 1D;
            this.skyViewer.SelectTargetOnClick = true;
            this.skyViewer.ShowCursorPosition = true;
            this.skyViewer.Size = new System.Drawing.Size(1283, 682);
            this.skyViewer.StarMagLabelLimit = 3;
            this.skyViewer.TabIndex = 0;
            this.skyViewer.TelescopeAltAz = null;
            this.skyViewer.TelescopeCrosshairRadiusPixels = 8D;
            this.skyViewer.TelescopeHaDec = null;
            this.skyViewer.TelescopeMessage = null;
            this.skyViewer.TelescopeRaDec2000 = null;
            this.skyViewer.UseCurrentJulianDay = false;
            this.skyViewer.SelectedObjectLocationChanged += new PWLibForms.Controls.SkyViewerSelectedObjectLocationChanged(this.skyViewer_SelectedObjectLocationChanged);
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
            // timerFast
            // 
            this.timerFast.Enabled = true;
            this.timerFast.Interval = 25;
            this.timerFast.Tick += new System.EventHandler(this.timerFast_Tick);
            // 
            // DorrovanPWIMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1283, 682);
            this.Controls.Add(this.panelFormContents);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1284, 675);
            this.Name = "DorrovanPWIMainForm";
            this.Text = "(title set in code)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pwi4MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Pwi4DorrovanMainForm_Load);
            this.Shown += new System.EventHandler(this.Pwi4MainForm_Shown);
            this.panelFormContents.ResumeLayout(false);
            this.panelFormContents.PerformLayout();
            this.tableLayoutPanelAlignment.ResumeLayout(false);
            this.tableLayoutPanelAlignStep.ResumeLayout(false);
            this.tableLayoutPanelAlignStep.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this._alignSelectionPanel.ResumeLayout(false);
            this._alignSelectionPanel.PerformLayout();
            this.panelReviewTimeLocation.ResumeLayout(false);
            this.panelReviewTimeLocation.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelLeftBar.ResumeLayout(false);
            this.panelTopBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
            this.flowLayoutPanelStats.ResumeLayout(false);
            this.flowLayoutPanelStats.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
