namespace SYNORO.Forms
{
    partial class AlignMountWizard_ManualAlignment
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
            this.comboBoxSuggestedTargets = new System.Windows.Forms.ComboBox();
            this.buttonGoToTarget = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxCenterTarget = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSelectDifferentTarget = new System.Windows.Forms.Button();
            this.buttonAddToModel = new System.Windows.Forms.Button();
            this.groupBoxSlewing = new System.Windows.Forms.GroupBox();
            this.buttonCancelSlew = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxSelectTarget = new System.Windows.Forms.GroupBox();
            this.buttonEndAlignment = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ucAlignmentSidebar = new SYNORO.Controls.ucAlignmentSidebar();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxCenterTarget.SuspendLayout();
            this.groupBoxSlewing.SuspendLayout();
            this.groupBoxSelectTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSuggestedTargets
            // 
            this.comboBoxSuggestedTargets.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxSuggestedTargets.DropDownHeight = 300;
            this.comboBoxSuggestedTargets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSuggestedTargets.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSuggestedTargets.FormattingEnabled = true;
            this.comboBoxSuggestedTargets.IntegralHeight = false;
            this.comboBoxSuggestedTargets.Location = new System.Drawing.Point(7, 48);
            this.comboBoxSuggestedTargets.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxSuggestedTargets.Name = "comboBoxSuggestedTargets";
            this.comboBoxSuggestedTargets.Size = new System.Drawing.Size(239, 31);
            this.comboBoxSuggestedTargets.TabIndex = 18;
            this.comboBoxSuggestedTargets.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSuggestedTargets_DrawItem);
            this.comboBoxSuggestedTargets.SelectedIndexChanged += new System.EventHandler(this.comboBoxSuggestedTargets_SelectedIndexChanged);
            // 
            // buttonGoToTarget
            // 
            this.buttonGoToTarget.Enabled = false;
            this.buttonGoToTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGoToTarget.Location = new System.Drawing.Point(275, 26);
            this.buttonGoToTarget.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonGoToTarget.Name = "buttonGoToTarget";
            this.buttonGoToTarget.Size = new System.Drawing.Size(176, 74);
            this.buttonGoToTarget.TabIndex = 17;
            this.buttonGoToTarget.Text = "Go To\r\n\r\n";
            this.buttonGoToTarget.UseVisualStyleBackColor = true;
            this.buttonGoToTarget.Click += new System.EventHandler(this.buttonGoToTarget_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(357, 14);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(61, 29);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = "Title";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.groupBoxCenterTarget, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.groupBoxSlewing, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBoxSelectTarget, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(359, 63);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(469, 376);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // groupBoxCenterTarget
            // 
            this.groupBoxCenterTarget.Controls.Add(this.label1);
            this.groupBoxCenterTarget.Controls.Add(this.buttonSelectDifferentTarget);
            this.groupBoxCenterTarget.Controls.Add(this.buttonAddToModel);
            this.groupBoxCenterTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCenterTarget.Location = new System.Drawing.Point(3, 240);
            this.groupBoxCenterTarget.Name = "groupBoxCenterTarget";
            this.groupBoxCenterTarget.Size = new System.Drawing.Size(463, 133);
            this.groupBoxCenterTarget.TabIndex = 0;
            this.groupBoxCenterTarget.TabStop = false;
            this.groupBoxCenterTarget.Text = "Step 3:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(215, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 25);
            this.label1.TabIndex = 22;
            this.label1.Text = "or";
            // 
            // buttonSelectDifferentTarget
            // 
            this.buttonSelectDifferentTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectDifferentTarget.Location = new System.Drawing.Point(275, 37);
            this.buttonSelectDifferentTarget.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSelectDifferentTarget.Name = "buttonSelectDifferentTarget";
            this.buttonSelectDifferentTarget.Size = new System.Drawing.Size(176, 74);
            this.buttonSelectDifferentTarget.TabIndex = 20;
            this.buttonSelectDifferentTarget.Text = "Select Different Target";
            this.buttonSelectDifferentTarget.UseVisualStyleBackColor = true;
            this.buttonSelectDifferentTarget.Click += new System.EventHandler(this.buttonSelectDifferentTarget_Click);
            // 
            // buttonAddToModel
            // 
            this.buttonAddToModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddToModel.Location = new System.Drawing.Point(7, 37);
            this.buttonAddToModel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAddToModel.Name = "buttonAddToModel";
            this.buttonAddToModel.Size = new System.Drawing.Size(176, 74);
            this.buttonAddToModel.TabIndex = 21;
            this.buttonAddToModel.Text = "Object is Centered";
            this.buttonAddToModel.UseVisualStyleBackColor = true;
            this.buttonAddToModel.Click += new System.EventHandler(this.buttonAddToModel_Click);
            // 
            // groupBoxSlewing
            // 
            this.groupBoxSlewing.Controls.Add(this.buttonCancelSlew);
            this.groupBoxSlewing.Controls.Add(this.progressBar);
            this.groupBoxSlewing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSlewing.Location = new System.Drawing.Point(3, 125);
            this.groupBoxSlewing.Name = "groupBoxSlewing";
            this.groupBoxSlewing.Size = new System.Drawing.Size(463, 109);
            this.groupBoxSlewing.TabIndex = 1;
            this.groupBoxSlewing.TabStop = false;
            this.groupBoxSlewing.Text = "Step 2:";
            // 
            // buttonCancelSlew
            // 
            this.buttonCancelSlew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelSlew.Location = new System.Drawing.Point(275, 37);
            this.buttonCancelSlew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancelSlew.Name = "buttonCancelSlew";
            this.buttonCancelSlew.Size = new System.Drawing.Size(176, 42);
            this.buttonCancelSlew.TabIndex = 20;
            this.buttonCancelSlew.Text = "Cancel";
            this.buttonCancelSlew.UseVisualStyleBackColor = true;
            this.buttonCancelSlew.Click += new System.EventHandler(this.buttonCancelSlew_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(7, 44);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.progressBar.MarqueeAnimationSpeed = 5;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(239, 35);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 21;
            this.progressBar.Value = 20;
            // 
            // groupBoxSelectTarget
            // 
            this.groupBoxSelectTarget.Controls.Add(this.comboBoxSuggestedTargets);
            this.groupBoxSelectTarget.Controls.Add(this.buttonGoToTarget);
            this.groupBoxSelectTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSelectTarget.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSelectTarget.Name = "groupBoxSelectTarget";
            this.groupBoxSelectTarget.Size = new System.Drawing.Size(463, 116);
            this.groupBoxSelectTarget.TabIndex = 2;
            this.groupBoxSelectTarget.TabStop = false;
            this.groupBoxSelectTarget.Text = "Step 1:";
            // 
            // buttonEndAlignment
            // 
            this.buttonEndAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEndAlignment.Location = new System.Drawing.Point(448, 464);
            this.buttonEndAlignment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonEndAlignment.Name = "buttonEndAlignment";
            this.buttonEndAlignment.Size = new System.Drawing.Size(287, 39);
            this.buttonEndAlignment.TabIndex = 19;
            this.buttonEndAlignment.Text = "Finish Alignment";
            this.buttonEndAlignment.UseVisualStyleBackColor = true;
            this.buttonEndAlignment.Click += new System.EventHandler(this.buttonEndAlignment_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ucAlignmentSidebar
            // 
            this.ucAlignmentSidebar.BackColor = System.Drawing.Color.Black;
            this.ucAlignmentSidebar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAlignmentSidebar.Location = new System.Drawing.Point(0, 0);
            this.ucAlignmentSidebar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ucAlignmentSidebar.Name = "ucAlignmentSidebar";
            this.ucAlignmentSidebar.Size = new System.Drawing.Size(342, 527);
            this.ucAlignmentSidebar.TabIndex = 1;
            // 
            // AlignMountWizard_ManualAlignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 525);
            this.Controls.Add(this.buttonEndAlignment);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.ucAlignmentSidebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AlignMountWizard_ManualAlignment";
            this.Text = "Manual Alignment";
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupBoxCenterTarget.ResumeLayout(false);
            this.groupBoxCenterTarget.PerformLayout();
            this.groupBoxSlewing.ResumeLayout(false);
            this.groupBoxSelectTarget.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SYNORO.Controls.ucAlignmentSidebar ucAlignmentSidebar;
        private System.Windows.Forms.ComboBox comboBoxSuggestedTargets;
        private System.Windows.Forms.Button buttonGoToTarget;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button buttonEndAlignment;
        private System.Windows.Forms.GroupBox groupBoxCenterTarget;
        private System.Windows.Forms.GroupBox groupBoxSlewing;
        private System.Windows.Forms.GroupBox groupBoxSelectTarget;
        private System.Windows.Forms.Button buttonSelectDifferentTarget;
        private System.Windows.Forms.Button buttonAddToModel;
        private System.Windows.Forms.Button buttonCancelSlew;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label1;
    }
}
