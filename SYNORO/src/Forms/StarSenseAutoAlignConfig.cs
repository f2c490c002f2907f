/*
 * Dialog for picking altitude-azimuth points on a FieldView chart for a StarSense user
 * auto-alignment. The Complete button closes it with OK only when at least three points are
 * chosen, and Cancel closes it with Cancel. The caller checks DialogResult and then calls
 * GetSelectedPoints to read the chosen points.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using PWI4Core;
using PWLib.Astro;
using PWLib.Forms;
using SYNORO.Controls;
using PWLibForms;
using PWLibForms.Forms;

namespace SYNORO.Forms
{
    public class StarSenseAutoAlignConfig : Form
    {
        private Button buttonBegin;
        private FieldView fieldView;
        private Label label2;
        private Button buttonCancel;
        private Panel panelButtons;
        private TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public StarSenseAutoAlignConfig()
        {
            InitializeComponent();
            WinFormsThemer.ApplyTheme(this);
        }

        /// <summary>
        /// Meant to be read after the dialog closes with OK, and it returns whatever fieldView
        /// currently holds.
        /// </summary>
        public List<AltAz> GetSelectedPoints()
        {
            return fieldView.GetSelectedPoints();
        }

        private void buttonBegin_Click(object sender, EventArgs e)
        {
            // At least three points are required, and fieldView.MaxPoints caps the count at 100.
            // With too few points the dialog stays open.
            if (fieldView.GetSelectedPoints().Count < 3)
            {
                // Shown modally over this dialog, so the user returns to the same selection
                // afterwards.
                var messageBox = new ThemedMessageBox();
                messageBox.Message = 3 + " or more points must be selected";
                messageBox.Caption = "Not Enough Points";
                messageBox.SetIconType(MessageBoxIcon.Error);
                messageBox.AddButton("Ok", DialogResult.OK);
                messageBox.ShowDialog();
            }
            else
            {
                // OK is set only after the count check passes, which lets callers tell a completed
                // selection from Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Closing with Cancel leaves the selection in fieldView untouched, so GetSelectedPoints
        /// can still return points even though the dialog was cancelled.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table gives the prompt and chart about 12% and 88% of the height left after a fixed
        /// 59-pixel button row, so resizing grows the chart.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBegin = new Button();
            this.label2 = new Label();
            this.buttonCancel = new Button();
            this.panelButtons = new Panel();
            this.fieldView = new FieldView();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.buttonBegin.Dock = DockStyle.Left;
            this.buttonBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonBegin.Location = new System.Drawing.Point(0, 0);
            this.buttonBegin.Name = "buttonBegin";
            this.buttonBegin.Size = new System.Drawing.Size(168, 44);
            this.buttonBegin.TabIndex = 14;
            this.buttonBegin.Text = "Complete";
            this.buttonBegin.UseVisualStyleBackColor = true;
            this.buttonBegin.Click += new EventHandler(this.buttonBegin_Click);

            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(563, 73);
            this.label2.TabIndex = 20;
            this.label2.Text = "Click regions on the chart below to add points to your StarSense User Auto-Alignment:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonCancel.Location = new System.Drawing.Point(385, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(168, 44);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.panelButtons.Controls.Add(this.buttonBegin);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(8, 625);
            this.panelButtons.Margin = new Padding(8);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(553, 44);
            this.panelButtons.TabIndex = 0;

            this.fieldView.BackColor = System.Drawing.Color.Black;
            this.fieldView.Cursor = Cursors.Hand;
            this.fieldView.Dock = DockStyle.Fill;
            this.fieldView.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.fieldView.Location = new System.Drawing.Point(3, 76);
            this.fieldView.MaxPoints = 100;
            this.fieldView.Name = "fieldView";
            this.fieldView.Size = new System.Drawing.Size(563, 538);
            this.fieldView.TabIndex = 16;

            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fieldView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.96721F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 88.03278F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(569, 677);
            this.tableLayoutPanel1.TabIndex = 21;

            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 702);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(500, 600);
            this.Name = "StarSenseAutoAlignConfig";
            this.Padding = new Padding(10);
            this.Text = "StarSense User Auto Alignment Creator";
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
