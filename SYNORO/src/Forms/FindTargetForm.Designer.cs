namespace SYNORO.Forms
{
    partial class FindTargetForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelFiltersObjectType = new System.Windows.Forms.Label();
            this.panelFiltersObjectType = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabelObjTypeAll = new System.Windows.Forms.LinkLabel();
            this.linkLabelObjTypeNone = new System.Windows.Forms.LinkLabel();
            this.checkBoxObjTypeSolarSystem = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeStars = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeGalaxy = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeNebula = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeGlobularCluster = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeOpenCluster = new System.Windows.Forms.CheckBox();
            this.checkBoxObjTypeOther = new System.Windows.Forms.CheckBox();
            this.labelFiltersSize = new System.Windows.Forms.Label();
            this.panelFiltersSize = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxObjSizeLessThan5Arcmin = new System.Windows.Forms.CheckBox();
            this.checkBoxObjSize5To20Arcmin = new System.Windows.Forms.CheckBox();
            this.checkBoxObjSize20To60Arcmin = new System.Windows.Forms.CheckBox();
            this.checkBoxObjSizeMoreThan60Arcmin = new System.Windows.Forms.CheckBox();
            this.labelFiltersBrightness = new System.Windows.Forms.Label();
            this.panelFiltersBrightness = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxObjBrightnessBright = new System.Windows.Forms.CheckBox();
            this.checkBoxObjBrightnessMedium = new System.Windows.Forms.CheckBox();
            this.checkBoxObjBrightnessFaint = new System.Windows.Forms.CheckBox();
            this.labelFiltersVisibility = new System.Windows.Forms.Label();
            this.panelFiltersVisibility = new System.Windows.Forms.Panel();
            this.radioButtonVisibilityWestOfMeridian = new System.Windows.Forms.RadioButton();
            this.radioButtonVisibilityEastOfMeridian = new System.Windows.Forms.RadioButton();
            this.radioButtonVisibilityEitherSide = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.labelFilterAboveAltitudeLimits = new System.Windows.Forms.Label();
            this.numericFilterAboveAltitude = new System.Windows.Forms.NumericUpDown();
            this.listViewLocalCatalogResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.textBoxCatalogSearch = new System.Windows.Forms.TextBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.buttonAddToModel = new System.Windows.Forms.Button();
            this.buttonGotoRaDec = new System.Windows.Forms.Button();
            this.textBoxAzimuthDegs = new System.Windows.Forms.TextBox();
            this.textBoxRa = new System.Windows.Forms.TextBox();
            this.textBoxAltitudeDegs = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDec = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.timerRefreshPlanets = new System.Windows.Forms.Timer(this.components);
            this.panelBottomControls = new System.Windows.Forms.Panel();
            this.buttonStop = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFiltersObjectType.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelFiltersSize.SuspendLayout();
            this.panelFiltersBrightness.SuspendLayout();
            this.panelFiltersVisibility.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterAboveAltitude)).BeginInit();
            this.panelBottomControls.SuspendLayout();
            this.flowLayoutPanelOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFiltersObjectType
            // 
            this.labelFiltersObjectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFiltersObjectType.AutoSize = true;
            this.labelFiltersObjectType.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelFiltersObjectType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFiltersObjectType.ForeColor = System.Drawing.Color.FromArgb(102, 150, 216);
            this.labelFiltersObjectType.Location = new System.Drawing.Point(0, 246);
            this.labelFiltersObjectType.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labelFiltersObjectType.Name = "labelFiltersObjectType";
            this.labelFiltersObjectType.Padding = new System.Windows.Forms.Padding(6);
            this.labelFiltersObjectType.Size = new System.Drawing.Size(175, 41);
            this.labelFiltersObjectType.TabIndex = 4;
            this.labelFiltersObjectType.Text = "Object Type";
            // 
            // panelFiltersObjectType
            // 
            this.panelFiltersObjectType.AutoSize = true;
            this.panelFiltersObjectType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFiltersObjectType.Controls.Add(this.flowLayoutPanel1);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeSolarSystem);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeStars);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeGalaxy);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeNebula);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeGlobularCluster);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeOpenCluster);
            this.panelFiltersObjectType.Controls.Add(this.checkBoxObjTypeOther);
            this.panelFiltersObjectType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFiltersObjectType.Location = new System.Drawing.Point(4, 292);
            this.panelFiltersObjectType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelFiltersObjectType.Name = "panelFiltersObjectType";
            this.panelFiltersObjectType.Size = new System.Drawing.Size(157, 263);
            this.panelFiltersObjectType.TabIndex = 5;
            this.panelFiltersObjectType.WrapContents = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.linkLabelObjTypeAll);
            this.flowLayoutPanel1.Controls.Add(this.linkLabelObjTypeNone);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(147, 20);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "Select:";
            // 
            // linkLabelObjTypeAll
            // 
            this.linkLabelObjTypeAll.AutoSize = true;
            this.linkLabelObjTypeAll.LinkColor = System.Drawing.Color.PaleTurquoise;
            this.linkLabelObjTypeAll.Location = new System.Drawing.Point(62, 0);
            this.linkLabelObjTypeAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelObjTypeAll.Name = "linkLabelObjTypeAll";
            this.linkLabelObjTypeAll.Size = new System.Drawing.Size(26, 20);
            this.linkLabelObjTypeAll.TabIndex = 1;
            this.linkLabelObjTypeAll.TabStop = true;
            this.linkLabelObjTypeAll.Text = "All";
            this.linkLabelObjTypeAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelObjTypeAll_LinkClicked);
            // 
            // linkLabelObjTypeNone
            // 
            this.linkLabelObjTypeNone.AutoSize = true;
            this.linkLabelObjTypeNone.LinkColor = System.Drawing.Color.PaleTurquoise;
            this.linkLabelObjTypeNone.Location = new System.Drawing.Point(96, 0);
            this.linkLabelObjTypeNone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelObjTypeNone.Name = "linkLabelObjTypeNone";
            this.linkLabelObjTypeNone.Size = new System.Drawing.Size(47, 20);
            this.linkLabelObjTypeNone.TabIndex = 1;
            this.linkLabelObjTypeNone.TabStop = true;
            this.linkLabelObjTypeNone.Text = "None";
            this.linkLabelObjTypeNone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelObjTypeNone_LinkClicked);
            // 
            // checkBoxObjTypeSolarSystem
            // 
            this.checkBoxObjTypeSolarSystem.AutoSize = true;
            this.checkBoxObjTypeSolarSystem.Checked = true;
            this.checkBoxObjTypeSolarSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeSolarSystem.Location = new System.Drawing.Point(4, 30);
            this.checkBoxObjTypeSolarSystem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeSolarSystem.Name = "checkBoxObjTypeSolarSystem";
            this.checkBoxObjTypeSolarSystem.Size = new System.Drawing.Size(124, 24);
            this.checkBoxObjTypeSolarSystem.TabIndex = 0;
            this.checkBoxObjTypeSolarSystem.Text = "Planet/Moon";
            this.checkBoxObjTypeSolarSystem.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeSolarSystem.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeStars
            // 
            this.checkBoxObjTypeStars.AutoSize = true;
            this.checkBoxObjTypeStars.Checked = true;
            this.checkBoxObjTypeStars.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeStars.Location = new System.Drawing.Point(4, 64);
            this.checkBoxObjTypeStars.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeStars.Name = "checkBoxObjTypeStars";
            this.checkBoxObjTypeStars.Size = new System.Drawing.Size(73, 24);
            this.checkBoxObjTypeStars.TabIndex = 0;
            this.checkBoxObjTypeStars.Text = "Stars";
            this.checkBoxObjTypeStars.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeStars.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeGalaxy
            // 
            this.checkBoxObjTypeGalaxy.AutoSize = true;
            this.checkBoxObjTypeGalaxy.Checked = true;
            this.checkBoxObjTypeGalaxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeGalaxy.Location = new System.Drawing.Point(4, 98);
            this.checkBoxObjTypeGalaxy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeGalaxy.Name = "checkBoxObjTypeGalaxy";
            this.checkBoxObjTypeGalaxy.Size = new System.Drawing.Size(83, 24);
            this.checkBoxObjTypeGalaxy.TabIndex = 0;
            this.checkBoxObjTypeGalaxy.Text = "Galaxy";
            this.checkBoxObjTypeGalaxy.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeGalaxy.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeNebula
            // 
            this.checkBoxObjTypeNebula.AutoSize = true;
            this.checkBoxObjTypeNebula.Checked = true;
            this.checkBoxObjTypeNebula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeNebula.Location = new System.Drawing.Point(4, 132);
            this.checkBoxObjTypeNebula.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeNebula.Name = "checkBoxObjTypeNebula";
            this.checkBoxObjTypeNebula.Size = new System.Drawing.Size(85, 24);
            this.checkBoxObjTypeNebula.TabIndex = 0;
            this.checkBoxObjTypeNebula.Text = "Nebula";
            this.checkBoxObjTypeNebula.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeNebula.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeGlobularCluster
            // 
            this.checkBoxObjTypeGlobularCluster.AutoSize = true;
            this.checkBoxObjTypeGlobularCluster.Checked = true;
            this.checkBoxObjTypeGlobularCluster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeGlobularCluster.Location = new System.Drawing.Point(4, 166);
            this.checkBoxObjTypeGlobularCluster.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeGlobularCluster.Name = "checkBoxObjTypeGlobularCluster";
            this.checkBoxObjTypeGlobularCluster.Size = new System.Drawing.Size(149, 24);
            this.checkBoxObjTypeGlobularCluster.TabIndex = 0;
            this.checkBoxObjTypeGlobularCluster.Text = "Globular Cluster";
            this.checkBoxObjTypeGlobularCluster.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeGlobularCluster.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeOpenCluster
            // 
            this.checkBoxObjTypeOpenCluster.AutoSize = true;
            this.checkBoxObjTypeOpenCluster.Checked = true;
            this.checkBoxObjTypeOpenCluster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeOpenCluster.Location = new System.Drawing.Point(4, 200);
            this.checkBoxObjTypeOpenCluster.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeOpenCluster.Name = "checkBoxObjTypeOpenCluster";
            this.checkBoxObjTypeOpenCluster.Size = new System.Drawing.Size(128, 24);
            this.checkBoxObjTypeOpenCluster.TabIndex = 0;
            this.checkBoxObjTypeOpenCluster.Text = "Open Cluster";
            this.checkBoxObjTypeOpenCluster.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeOpenCluster.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // checkBoxObjTypeOther
            // 
            this.checkBoxObjTypeOther.AutoSize = true;
            this.checkBoxObjTypeOther.Checked = true;
            this.checkBoxObjTypeOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxObjTypeOther.Location = new System.Drawing.Point(4, 234);
            this.checkBoxObjTypeOther.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjTypeOther.Name = "checkBoxObjTypeOther";
            this.checkBoxObjTypeOther.Size = new System.Drawing.Size(75, 24);
            this.checkBoxObjTypeOther.TabIndex = 0;
            this.checkBoxObjTypeOther.Text = "Other";
            this.checkBoxObjTypeOther.UseVisualStyleBackColor = true;
            this.checkBoxObjTypeOther.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // labelFiltersSize
            // 
            this.labelFiltersSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFiltersSize.AutoSize = true;
            this.labelFiltersSize.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelFiltersSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFiltersSize.ForeColor = System.Drawing.Color.FromArgb(102, 150, 216);
            this.labelFiltersSize.Location = new System.Drawing.Point(0, 566);
            this.labelFiltersSize.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labelFiltersSize.Name = "labelFiltersSize";
            this.labelFiltersSize.Padding = new System.Windows.Forms.Padding(6);
            this.labelFiltersSize.Size = new System.Drawing.Size(175, 41);
            this.labelFiltersSize.TabIndex = 4;
            this.labelFiltersSize.Text = "▾Size";
            this.labelFiltersSize.Visible = false;
            // 
            // panelFiltersSize
            // 
            this.panelFiltersSize.AutoSize = true;
            this.panelFiltersSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFiltersSize.Controls.Add(this.checkBoxObjSizeLessThan5Arcmin);
            this.panelFiltersSize.Controls.Add(this.checkBoxObjSize5To20Arcmin);
            this.panelFiltersSize.Controls.Add(this.checkBoxObjSize20To60Arcmin);
            this.panelFiltersSize.Controls.Add(this.checkBoxObjSizeMoreThan60Arcmin);
            this.panelFiltersSize.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFiltersSize.Location = new System.Drawing.Point(4, 612);
            this.panelFiltersSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelFiltersSize.Name = "panelFiltersSize";
            this.panelFiltersSize.Size = new System.Drawing.Size(143, 136);
            this.panelFiltersSize.TabIndex = 5;
            this.panelFiltersSize.Visible = false;
            this.panelFiltersSize.WrapContents = false;
            // 
            // checkBoxObjSizeLessThan5Arcmin
            // 
            this.checkBoxObjSizeLessThan5Arcmin.AutoSize = true;
            this.checkBoxObjSizeLessThan5Arcmin.Location = new System.Drawing.Point(4, 5);
            this.checkBoxObjSizeLessThan5Arcmin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjSizeLessThan5Arcmin.Name = "checkBoxObjSizeLessThan5Arcmin";
            this.checkBoxObjSizeLessThan5Arcmin.Size = new System.Drawing.Size(108, 24);
            this.checkBoxObjSizeLessThan5Arcmin.TabIndex = 0;
            this.checkBoxObjSizeLessThan5Arcmin.Text = "< 5 arcmin";
            this.checkBoxObjSizeLessThan5Arcmin.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjSize5To20Arcmin
            // 
            this.checkBoxObjSize5To20Arcmin.AutoSize = true;
            this.checkBoxObjSize5To20Arcmin.Location = new System.Drawing.Point(4, 39);
            this.checkBoxObjSize5To20Arcmin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjSize5To20Arcmin.Name = "checkBoxObjSize5To20Arcmin";
            this.checkBoxObjSize5To20Arcmin.Size = new System.Drawing.Size(126, 24);
            this.checkBoxObjSize5To20Arcmin.TabIndex = 0;
            this.checkBoxObjSize5To20Arcmin.Text = "5 - 20 arcmin";
            this.checkBoxObjSize5To20Arcmin.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjSize20To60Arcmin
            // 
            this.checkBoxObjSize20To60Arcmin.AutoSize = true;
            this.checkBoxObjSize20To60Arcmin.Location = new System.Drawing.Point(4, 73);
            this.checkBoxObjSize20To60Arcmin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjSize20To60Arcmin.Name = "checkBoxObjSize20To60Arcmin";
            this.checkBoxObjSize20To60Arcmin.Size = new System.Drawing.Size(135, 24);
            this.checkBoxObjSize20To60Arcmin.TabIndex = 0;
            this.checkBoxObjSize20To60Arcmin.Text = "20 - 60 arcmin";
            this.checkBoxObjSize20To60Arcmin.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjSizeMoreThan60Arcmin
            // 
            this.checkBoxObjSizeMoreThan60Arcmin.AutoSize = true;
            this.checkBoxObjSizeMoreThan60Arcmin.Location = new System.Drawing.Point(4, 107);
            this.checkBoxObjSizeMoreThan60Arcmin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjSizeMoreThan60Arcmin.Name = "checkBoxObjSizeMoreThan60Arcmin";
            this.checkBoxObjSizeMoreThan60Arcmin.Size = new System.Drawing.Size(117, 24);
            this.checkBoxObjSizeMoreThan60Arcmin.TabIndex = 0;
            this.checkBoxObjSizeMoreThan60Arcmin.Text = "> 60 arcmin";
            this.checkBoxObjSizeMoreThan60Arcmin.UseVisualStyleBackColor = true;
            // 
            // labelFiltersBrightness
            // 
            this.labelFiltersBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFiltersBrightness.AutoSize = true;
            this.labelFiltersBrightness.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelFiltersBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFiltersBrightness.ForeColor = System.Drawing.Color.FromArgb(102, 150, 216);
            this.labelFiltersBrightness.Location = new System.Drawing.Point(0, 759);
            this.labelFiltersBrightness.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labelFiltersBrightness.Name = "labelFiltersBrightness";
            this.labelFiltersBrightness.Padding = new System.Windows.Forms.Padding(6);
            this.labelFiltersBrightness.Size = new System.Drawing.Size(175, 41);
            this.labelFiltersBrightness.TabIndex = 4;
            this.labelFiltersBrightness.Text = "▾Brightness";
            this.labelFiltersBrightness.Visible = false;
            // 
            // panelFiltersBrightness
            // 
            this.panelFiltersBrightness.AutoSize = true;
            this.panelFiltersBrightness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFiltersBrightness.Controls.Add(this.checkBoxObjBrightnessBright);
            this.panelFiltersBrightness.Controls.Add(this.checkBoxObjBrightnessMedium);
            this.panelFiltersBrightness.Controls.Add(this.checkBoxObjBrightnessFaint);
            this.panelFiltersBrightness.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFiltersBrightness.Location = new System.Drawing.Point(4, 805);
            this.panelFiltersBrightness.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelFiltersBrightness.Name = "panelFiltersBrightness";
            this.panelFiltersBrightness.Size = new System.Drawing.Size(99, 102);
            this.panelFiltersBrightness.TabIndex = 5;
            this.panelFiltersBrightness.Visible = false;
            this.panelFiltersBrightness.WrapContents = false;
            // 
            // checkBoxObjBrightnessBright
            // 
            this.checkBoxObjBrightnessBright.AutoSize = true;
            this.checkBoxObjBrightnessBright.Location = new System.Drawing.Point(4, 5);
            this.checkBoxObjBrightnessBright.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjBrightnessBright.Name = "checkBoxObjBrightnessBright";
            this.checkBoxObjBrightnessBright.Size = new System.Drawing.Size(77, 24);
            this.checkBoxObjBrightnessBright.TabIndex = 0;
            this.checkBoxObjBrightnessBright.Text = "Bright";
            this.checkBoxObjBrightnessBright.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjBrightnessMedium
            // 
            this.checkBoxObjBrightnessMedium.AutoSize = true;
            this.checkBoxObjBrightnessMedium.Location = new System.Drawing.Point(4, 39);
            this.checkBoxObjBrightnessMedium.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjBrightnessMedium.Name = "checkBoxObjBrightnessMedium";
            this.checkBoxObjBrightnessMedium.Size = new System.Drawing.Size(91, 24);
            this.checkBoxObjBrightnessMedium.TabIndex = 0;
            this.checkBoxObjBrightnessMedium.Text = "Medium";
            this.checkBoxObjBrightnessMedium.UseVisualStyleBackColor = true;
            // 
            // checkBoxObjBrightnessFaint
            // 
            this.checkBoxObjBrightnessFaint.AutoSize = true;
            this.checkBoxObjBrightnessFaint.Location = new System.Drawing.Point(4, 73);
            this.checkBoxObjBrightnessFaint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxObjBrightnessFaint.Name = "checkBoxObjBrightnessFaint";
            this.checkBoxObjBrightnessFaint.Size = new System.Drawing.Size(71, 24);
            this.checkBoxObjBrightnessFaint.TabIndex = 0;
            this.checkBoxObjBrightnessFaint.Text = "Faint";
            this.checkBoxObjBrightnessFaint.UseVisualStyleBackColor = true;
            // 
            // labelFiltersVisibility
            // 
            this.labelFiltersVisibility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFiltersVisibility.AutoSize = true;
            this.labelFiltersVisibility.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelFiltersVisibility.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFiltersVisibility.ForeColor = System.Drawing.Color.FromArgb(102, 150, 216);
            this.labelFiltersVisibility.Location = new System.Drawing.Point(0, 6);
            this.labelFiltersVisibility.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.labelFiltersVisibility.Name = "labelFiltersVisibility";
            this.labelFiltersVisibility.Padding = new System.Windows.Forms.Padding(6);
            this.labelFiltersVisibility.Size = new System.Drawing.Size(175, 41);
            this.labelFiltersVisibility.TabIndex = 0;
            this.labelFiltersVisibility.Text = "Visibility";
            // 
            // panelFiltersVisibility
            // 
            this.panelFiltersVisibility.AutoSize = true;
            this.panelFiltersVisibility.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFiltersVisibility.Controls.Add(this.radioButtonVisibilityWestOfMeridian);
            this.panelFiltersVisibility.Controls.Add(this.radioButtonVisibilityEastOfMeridian);
            this.panelFiltersVisibility.Controls.Add(this.radioButtonVisibilityEitherSide);
            this.panelFiltersVisibility.Controls.Add(this.label11);
            this.panelFiltersVisibility.Controls.Add(this.labelFilterAboveAltitudeLimits);
            this.panelFiltersVisibility.Controls.Add(this.numericFilterAboveAltitude);
            this.panelFiltersVisibility.Location = new System.Drawing.Point(4, 52);
            this.panelFiltersVisibility.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelFiltersVisibility.Name = "panelFiltersVisibility";
            this.panelFiltersVisibility.Size = new System.Drawing.Size(167, 183);
            this.panelFiltersVisibility.TabIndex = 6;
            // 
            // radioButtonVisibilityWestOfMeridian
            // 
            this.radioButtonVisibilityWestOfMeridian.AutoSize = true;
            this.radioButtonVisibilityWestOfMeridian.Location = new System.Drawing.Point(10, 120);
            this.radioButtonVisibilityWestOfMeridian.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonVisibilityWestOfMeridian.Name = "radioButtonVisibilityWestOfMeridian";
            this.radioButtonVisibilityWestOfMeridian.Size = new System.Drawing.Size(153, 24);
            this.radioButtonVisibilityWestOfMeridian.TabIndex = 5;
            this.radioButtonVisibilityWestOfMeridian.Text = "West of meridian";
            this.radioButtonVisibilityWestOfMeridian.UseVisualStyleBackColor = true;
            this.radioButtonVisibilityWestOfMeridian.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // radioButtonVisibilityEastOfMeridian
            // 
            this.radioButtonVisibilityEastOfMeridian.AutoSize = true;
            this.radioButtonVisibilityEastOfMeridian.Location = new System.Drawing.Point(10, 86);
            this.radioButtonVisibilityEastOfMeridian.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonVisibilityEastOfMeridian.Name = "radioButtonVisibilityEastOfMeridian";
            this.radioButtonVisibilityEastOfMeridian.Size = new System.Drawing.Size(149, 24);
            this.radioButtonVisibilityEastOfMeridian.TabIndex = 5;
            this.radioButtonVisibilityEastOfMeridian.Text = "East of meridian";
            this.radioButtonVisibilityEastOfMeridian.UseVisualStyleBackColor = true;
            this.radioButtonVisibilityEastOfMeridian.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // radioButtonVisibilityEitherSide
            // 
            this.radioButtonVisibilityEitherSide.AutoSize = true;
            this.radioButtonVisibilityEitherSide.Checked = true;
            this.radioButtonVisibilityEitherSide.Location = new System.Drawing.Point(12, 154);
            this.radioButtonVisibilityEitherSide.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonVisibilityEitherSide.Name = "radioButtonVisibilityEitherSide";
            this.radioButtonVisibilityEitherSide.Size = new System.Drawing.Size(109, 24);
            this.radioButtonVisibilityEitherSide.TabIndex = 5;
            this.radioButtonVisibilityEitherSide.TabStop = true;
            this.radioButtonVisibilityEitherSide.Text = "Either side";
            this.radioButtonVisibilityEitherSide.UseVisualStyleBackColor = true;
            this.radioButtonVisibilityEitherSide.CheckedChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 9);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 20);
            this.label11.TabIndex = 3;
            this.label11.Text = "Above altitude:";
            // 
            // labelFilterAboveAltitudeLimits
            // 
            this.labelFilterAboveAltitudeLimits.AutoSize = true;
            this.labelFilterAboveAltitudeLimits.Location = new System.Drawing.Point(88, 37);
            this.labelFilterAboveAltitudeLimits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFilterAboveAltitudeLimits.Name = "labelFilterAboveAltitudeLimits";
            this.labelFilterAboveAltitudeLimits.Size = new System.Drawing.Size(67, 20);
            this.labelFilterAboveAltitudeLimits.TabIndex = 2;
            this.labelFilterAboveAltitudeLimits.Text = "degrees";
            // 
            // numericFilterAboveAltitude
            // 
            this.numericFilterAboveAltitude.Location = new System.Drawing.Point(10, 34);
            this.numericFilterAboveAltitude.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericFilterAboveAltitude.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericFilterAboveAltitude.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericFilterAboveAltitude.Name = "numericFilterAboveAltitude";
            this.numericFilterAboveAltitude.Size = new System.Drawing.Size(74, 26);
            this.numericFilterAboveAltitude.TabIndex = 1;
            this.numericFilterAboveAltitude.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericFilterAboveAltitude.ValueChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // listViewLocalCatalogResults
            // 
            this.listViewLocalCatalogResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLocalCatalogResults.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.listViewLocalCatalogResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewLocalCatalogResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewLocalCatalogResults.ForeColor = System.Drawing.Color.White;
            this.listViewLocalCatalogResults.FullRowSelect = true;
            this.listViewLocalCatalogResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLocalCatalogResults.HideSelection = false;
            this.listViewLocalCatalogResults.Location = new System.Drawing.Point(4, 60);
            this.listViewLocalCatalogResults.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listViewLocalCatalogResults.Name = "listViewLocalCatalogResults";
            this.listViewLocalCatalogResults.Size = new System.Drawing.Size(749, 397);
            this.listViewLocalCatalogResults.TabIndex = 2;
            this.listViewLocalCatalogResults.UseCompatibleStateImageBehavior = false;
            this.listViewLocalCatalogResults.View = System.Windows.Forms.View.Details;
            this.listViewLocalCatalogResults.SelectedIndexChanged += new System.EventHandler(this.listViewResults_SelectedIndexChanged);
            this.listViewLocalCatalogResults.ClientSizeChanged += new System.EventHandler(this.listViewLocalCatalogResults_ClientSizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 366;
            // 
            // textBoxCatalogSearch
            // 
            this.textBoxCatalogSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCatalogSearch.BackColor = System.Drawing.Color.FromArgb(80, 0, 0);
            this.textBoxCatalogSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCatalogSearch.ForeColor = System.Drawing.Color.White;
            this.textBoxCatalogSearch.Location = new System.Drawing.Point(93, 15);
            this.textBoxCatalogSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxCatalogSearch.Name = "textBoxCatalogSearch";
            this.textBoxCatalogSearch.Size = new System.Drawing.Size(660, 30);
            this.textBoxCatalogSearch.TabIndex = 1;
            this.textBoxCatalogSearch.TextChanged += new System.EventHandler(this.anyFilterControl_ApplyFilters);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.BackColor = System.Drawing.Color.Transparent;
            this.labelSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearch.Location = new System.Drawing.Point(4, 15);
            this.labelSearch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(81, 25);
            this.labelSearch.TabIndex = 0;
            this.labelSearch.Text = "&Search:";
            // 
            // buttonAddToModel
            // 
            this.buttonAddToModel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonAddToModel.BackColor = System.Drawing.Color.Maroon;
            this.buttonAddToModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddToModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddToModel.Location = new System.Drawing.Point(498, 153);
            this.buttonAddToModel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAddToModel.Name = "buttonAddToModel";
            this.buttonAddToModel.Size = new System.Drawing.Size(182, 40);
            this.buttonAddToModel.TabIndex = 3;
            this.buttonAddToModel.Text = "Add to Model";
            this.buttonAddToModel.UseVisualStyleBackColor = false;
            this.buttonAddToModel.Visible = false;
            this.buttonAddToModel.Click += new System.EventHandler(this.buttonAddToModel_Click);
            // 
            // buttonGotoRaDec
            // 
            this.buttonGotoRaDec.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonGotoRaDec.BackColor = System.Drawing.Color.Maroon;
            this.buttonGotoRaDec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGotoRaDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGotoRaDec.Location = new System.Drawing.Point(135, 153);
            this.buttonGotoRaDec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGotoRaDec.Name = "buttonGotoRaDec";
            this.buttonGotoRaDec.Size = new System.Drawing.Size(150, 40);
            this.buttonGotoRaDec.TabIndex = 3;
            this.buttonGotoRaDec.Text = "&Goto Target";
            this.buttonGotoRaDec.UseVisualStyleBackColor = false;
            this.buttonGotoRaDec.Click += new System.EventHandler(this.buttonGotoRaDec_Click);
            // 
            // textBoxAzimuthDegs
            // 
            this.textBoxAzimuthDegs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAzimuthDegs.BackColor = System.Drawing.Color.FromArgb(80, 0, 0);
            this.textBoxAzimuthDegs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAzimuthDegs.ForeColor = System.Drawing.Color.White;
            this.textBoxAzimuthDegs.Location = new System.Drawing.Point(544, 45);
            this.textBoxAzimuthDegs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxAzimuthDegs.Name = "textBoxAzimuthDegs";
            this.textBoxAzimuthDegs.ReadOnly = true;
            this.textBoxAzimuthDegs.Size = new System.Drawing.Size(180, 30);
            this.textBoxAzimuthDegs.TabIndex = 1;
            // 
            // textBoxRa
            // 
            this.textBoxRa.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRa.BackColor = System.Drawing.Color.FromArgb(80, 0, 0);
            this.textBoxRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRa.ForeColor = System.Drawing.Color.White;
            this.textBoxRa.Location = new System.Drawing.Point(175, 46);
            this.textBoxRa.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new System.Drawing.Size(180, 30);
            this.textBoxRa.TabIndex = 1;
            // 
            // textBoxAltitudeDegs
            // 
            this.textBoxAltitudeDegs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAltitudeDegs.BackColor = System.Drawing.Color.FromArgb(80, 0, 0);
            this.textBoxAltitudeDegs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAltitudeDegs.ForeColor = System.Drawing.Color.White;
            this.textBoxAltitudeDegs.Location = new System.Drawing.Point(544, 85);
            this.textBoxAltitudeDegs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxAltitudeDegs.Name = "textBoxAltitudeDegs";
            this.textBoxAltitudeDegs.ReadOnly = true;
            this.textBoxAltitudeDegs.Size = new System.Drawing.Size(180, 30);
            this.textBoxAltitudeDegs.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Right Ascension:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDec
            // 
            this.textBoxDec.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxDec.BackColor = System.Drawing.Color.FromArgb(80, 0, 0);
            this.textBoxDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDec.ForeColor = System.Drawing.Color.White;
            this.textBoxDec.Location = new System.Drawing.Point(175, 85);
            this.textBoxDec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxDec.Name = "textBoxDec";
            this.textBoxDec.Size = new System.Drawing.Size(180, 30);
            this.textBoxDec.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(453, 88);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "Altitude:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(171, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "J2000 Coordinates";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(58, 88);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Declination:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(447, 49);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 25);
            this.label10.TabIndex = 0;
            this.label10.Text = "Azimuth:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerRefreshPlanets
            // 
            this.timerRefreshPlanets.Enabled = true;
            this.timerRefreshPlanets.Interval = 10;
            this.timerRefreshPlanets.Tick += new System.EventHandler(this.timerRefreshPlanets_Tick);
            // 
            // panelBottomControls
            // 
            this.panelBottomControls.Controls.Add(this.label1);
            this.panelBottomControls.Controls.Add(this.textBoxAltitudeDegs);
            this.panelBottomControls.Controls.Add(this.label3);
            this.panelBottomControls.Controls.Add(this.textBoxDec);
            this.panelBottomControls.Controls.Add(this.buttonAddToModel);
            this.panelBottomControls.Controls.Add(this.label4);
            this.panelBottomControls.Controls.Add(this.textBoxRa);
            this.panelBottomControls.Controls.Add(this.label10);
            this.panelBottomControls.Controls.Add(this.buttonStop);
            this.panelBottomControls.Controls.Add(this.buttonGotoRaDec);
            this.panelBottomControls.Controls.Add(this.textBoxAzimuthDegs);
            this.panelBottomControls.Controls.Add(this.label2);
            this.panelBottomControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomControls.Location = new System.Drawing.Point(4, 471);
            this.panelBottomControls.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelBottomControls.Name = "panelBottomControls";
            this.panelBottomControls.Size = new System.Drawing.Size(749, 253);
            this.panelBottomControls.TabIndex = 4;
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonStop.BackColor = System.Drawing.Color.Maroon;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.Location = new System.Drawing.Point(316, 153);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(150, 40);
            this.buttonStop.TabIndex = 3;
            this.buttonStop.Text = "STOP";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanelOptions.AutoScroll = true;
            this.flowLayoutPanelOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelOptions.Controls.Add(this.labelFiltersVisibility);
            this.flowLayoutPanelOptions.Controls.Add(this.panelFiltersVisibility);
            this.flowLayoutPanelOptions.Controls.Add(this.labelFiltersObjectType);
            this.flowLayoutPanelOptions.Controls.Add(this.panelFiltersObjectType);
            this.flowLayoutPanelOptions.Controls.Add(this.labelFiltersSize);
            this.flowLayoutPanelOptions.Controls.Add(this.panelFiltersSize);
            this.flowLayoutPanelOptions.Controls.Add(this.labelFiltersBrightness);
            this.flowLayoutPanelOptions.Controls.Add(this.panelFiltersBrightness);
            this.flowLayoutPanelOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(12, 12);
            this.flowLayoutPanelOptions.Name = "flowLayoutPanelOptions";
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(209, 735);
            this.flowLayoutPanelOptions.TabIndex = 5;
            this.flowLayoutPanelOptions.WrapContents = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelBottomControls, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(227, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 466F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 261F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(757, 729);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.listViewLocalCatalogResults);
            this.panel1.Controls.Add(this.labelSearch);
            this.panel1.Controls.Add(this.textBoxCatalogSearch);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(757, 466);
            this.panel1.TabIndex = 0;
            // 
            // FindTargetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(996, 761);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanelOptions);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FindTargetForm";
            this.Text = "Find Target";
            this.VisibleChanged += new System.EventHandler(this.FindTargetForm_VisibleChanged);
            this.panelFiltersObjectType.ResumeLayout(false);
            this.panelFiltersObjectType.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelFiltersSize.ResumeLayout(false);
            this.panelFiltersSize.PerformLayout();
            this.panelFiltersBrightness.ResumeLayout(false);
            this.panelFiltersBrightness.PerformLayout();
            this.panelFiltersVisibility.ResumeLayout(false);
            this.panelFiltersVisibility.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFilterAboveAltitude)).EndInit();
            this.panelBottomControls.ResumeLayout(false);
            this.panelBottomControls.PerformLayout();
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxRa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonGotoRaDec;
        private System.Windows.Forms.TextBox textBoxAzimuthDegs;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.TextBox textBoxAltitudeDegs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonAddToModel;
        private System.Windows.Forms.ListView listViewLocalCatalogResults;
        private System.Windows.Forms.TextBox textBoxCatalogSearch;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label labelFiltersObjectType;
        private System.Windows.Forms.FlowLayoutPanel panelFiltersObjectType;
        private System.Windows.Forms.CheckBox checkBoxObjTypeSolarSystem;
        private System.Windows.Forms.CheckBox checkBoxObjTypeGalaxy;
        private System.Windows.Forms.CheckBox checkBoxObjTypeNebula;
        private System.Windows.Forms.CheckBox checkBoxObjTypeGlobularCluster;
        private System.Windows.Forms.CheckBox checkBoxObjTypeOpenCluster;
        private System.Windows.Forms.Label labelFiltersSize;
        private System.Windows.Forms.FlowLayoutPanel panelFiltersSize;
        private System.Windows.Forms.CheckBox checkBoxObjSizeLessThan5Arcmin;
        private System.Windows.Forms.CheckBox checkBoxObjSize5To20Arcmin;
        private System.Windows.Forms.CheckBox checkBoxObjSize20To60Arcmin;
        private System.Windows.Forms.CheckBox checkBoxObjSizeMoreThan60Arcmin;
        private System.Windows.Forms.Label labelFiltersBrightness;
        private System.Windows.Forms.FlowLayoutPanel panelFiltersBrightness;
        private System.Windows.Forms.CheckBox checkBoxObjBrightnessBright;
        private System.Windows.Forms.CheckBox checkBoxObjBrightnessMedium;
        private System.Windows.Forms.CheckBox checkBoxObjBrightnessFaint;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Timer timerRefreshPlanets;
        private System.Windows.Forms.Panel panelBottomControls;
        private System.Windows.Forms.Label labelFiltersVisibility;
        private System.Windows.Forms.Panel panelFiltersVisibility;
        private System.Windows.Forms.Label labelFilterAboveAltitudeLimits;
        private System.Windows.Forms.NumericUpDown numericFilterAboveAltitude;
        private System.Windows.Forms.CheckBox checkBoxObjTypeOther;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.CheckBox checkBoxObjTypeStars;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabelObjTypeAll;
        private System.Windows.Forms.LinkLabel linkLabelObjTypeNone;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton radioButtonVisibilityWestOfMeridian;
        private System.Windows.Forms.RadioButton radioButtonVisibilityEastOfMeridian;
        private System.Windows.Forms.RadioButton radioButtonVisibilityEitherSide;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
