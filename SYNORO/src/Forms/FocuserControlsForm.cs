/*
 * Gives manual control of the focuser. In and Out move it while held, at the rate set on the 1 to
 * 3 slider, and Move To sends the numeric box value as an absolute target. A timer shows the
 * position, copies any slider change into the FocuserSlewRate setting so the chosen rate is kept,
 * and closes the dialog once the focuser is not connected.
 */
using System;
using System.Windows.Forms;
using PWI4Core;
using PWI4Core.Services;
using SYNORO.Controls;
using PWLibForms;

namespace SYNORO.Forms
{
	public class FocuserControlsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonMoveIn;
		private System.Windows.Forms.Button buttonMoveOut;
		private System.Windows.Forms.Button buttonMoveTo;
		private System.Windows.Forms.NumericUpDown numericUpDownMoveToPosition;
		private LabeledSlider labeledSliderRate;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// It keeps the default 100 ms interval and is enabled from construction, so polling starts
		/// as soon as the form runs.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
		private DataField dataFieldPosition;

		public FocuserControlsForm()
		{
			InitializeComponent();

			WinFormsThemer.ApplyTheme(this);

			// Initialize the slider to the default rate 
			labeledSliderRate.Value = SELMENEX.Settings.FocuserSlewRate;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonMoveIn = new System.Windows.Forms.Button();
			this.buttonMoveOut = new System.Windows.Forms.Button();
			this.buttonMoveTo = new System.Windows.Forms.Button();
			this.numericUpDownMoveToPosition = new System.Windows.Forms.NumericUpDown();
			this.dataFieldPosition = new SYNORO.Controls.DataField();
			this.labeledSliderRate = new LabeledSlider();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveToPosition)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonMoveIn
			// 
			this.buttonMoveIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMoveIn.Location = new System.Drawing.Point(3, 84);
			this.buttonMoveIn.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.buttonMoveIn.Name = "buttonMoveIn";
			this.buttonMoveIn.Size = new System.Drawing.Size(87, 30);
			this.buttonMoveIn.TabIndex = 0;
			this.buttonMoveIn.Text = "Move In";
			this.buttonMoveIn.UseVisualStyleBackColor = true;
			this.buttonMoveIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveIn_MouseDown);
			this.buttonMoveIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMoveIn_MouseUp);
			// 
			// buttonMoveOut
			// 
			this.buttonMoveOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMoveOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMoveOut.Location = new System.Drawing.Point(109, 84);
			this.buttonMoveOut.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.buttonMoveOut.Name = "buttonMoveOut";
			this.buttonMoveOut.Size = new System.Drawing.Size(87, 30);
			this.buttonMoveOut.TabIndex = 1;
			this.buttonMoveOut.Text = "Move Out";
			this.buttonMoveOut.UseVisualStyleBackColor = true;
			this.buttonMoveOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveOut_MouseDown);
			this.buttonMoveOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMoveOut_MouseUp);
			// 
			// buttonMoveTo
			// 
			this.buttonMoveTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMoveTo.Location = new System.Drawing.Point(3, 16);
			this.buttonMoveTo.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.buttonMoveTo.Name = "buttonMoveTo";
			this.buttonMoveTo.Size = new System.Drawing.Size(87, 30);
			this.buttonMoveTo.TabIndex = 2;
			this.buttonMoveTo.Text = "Move To:";
			this.buttonMoveTo.UseVisualStyleBackColor = true;
			this.buttonMoveTo.Click += new System.EventHandler(this.buttonMoveTo_Click);
			// 
			// numericUpDownMoveToPosition
			// 
			this.numericUpDownMoveToPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownMoveToPosition.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownMoveToPosition.Location = new System.Drawing.Point(127, 22);
			this.numericUpDownMoveToPosition.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.numericUpDownMoveToPosition.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.numericUpDownMoveToPosition.Name = "numericUpDownMoveToPosition";
			this.numericUpDownMoveToPosition.Size = new System.Drawing.Size(60, 23);
			this.numericUpDownMoveToPosition.TabIndex = 3;
			// 
			// dataFieldPosition
			// 
			this.dataFieldPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dataFieldPosition.AutoSize = true;
			this.dataFieldPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dataFieldPosition.Color = System.Drawing.SystemColors.ControlText;
			this.dataFieldPosition.Location = new System.Drawing.Point(39, 17);
			this.dataFieldPosition.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.dataFieldPosition.Name = "dataFieldPosition";
			this.dataFieldPosition.Size = new System.Drawing.Size(151, 26);
			this.dataFieldPosition.TabIndex = 4;
			this.dataFieldPosition.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.dataFieldPosition.TheName = "Position";
			this.dataFieldPosition.Value = "000000";
			// 
			// labeledSliderRate
			// 
			this.labeledSliderRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labeledSliderRate.Font = new System.Drawing.Font("Verdana", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labeledSliderRate.Label = "Rate";
			this.labeledSliderRate.Location = new System.Drawing.Point(35, 16);
			this.labeledSliderRate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.labeledSliderRate.Maximum = 3;
			this.labeledSliderRate.Minimum = 1;
			this.labeledSliderRate.Name = "labeledSliderRate";
			this.labeledSliderRate.Size = new System.Drawing.Size(130, 58);
			this.labeledSliderRate.TabIndex = 5;
			this.labeledSliderRate.Value = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labeledSliderRate);
			this.groupBox1.Controls.Add(this.buttonMoveOut);
			this.groupBox1.Controls.Add(this.buttonMoveIn);
			this.groupBox1.Location = new System.Drawing.Point(6, 48);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.groupBox1.Size = new System.Drawing.Size(199, 123);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonMoveTo);
			this.groupBox2.Controls.Add(this.numericUpDownMoveToPosition);
			this.groupBox2.Location = new System.Drawing.Point(6, 174);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.groupBox2.Size = new System.Drawing.Size(199, 57);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// FocuserControlsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(212, 239);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dataFieldPosition);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FocuserControlsForm";
			this.Text = "Focuser";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveToPosition)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Event Handlers

		/// <summary>
		/// The focuser moves only while the mouse button is held. MouseDown starts at the slider
		/// rate (1 to 3), and MouseUp sends rate 0 to stop.
		/// </summary>
		private void buttonMoveIn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SELMENEX.Focuser.MoveIn(labeledSliderRate.Value);
		}

		private void buttonMoveIn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SELMENEX.Focuser.MoveIn(0);
		}

		private void buttonMoveOut_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SELMENEX.Focuser.MoveOut(labeledSliderRate.Value);
		}

		private void buttonMoveOut_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SELMENEX.Focuser.MoveOut(0);
		}

		/// <summary>
		/// The box has no decimal places set, so the int cast loses nothing; for example, 12500 is
		/// sent as 12500.
		/// </summary>
		private void buttonMoveTo_Click(object sender, System.EventArgs e)
		{
			// The box limits targets to 0 through 60000.
			SELMENEX.Focuser.MoveTo((int)numericUpDownMoveToPosition.Value, true);
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// Each tick compares the stored rate with the slider. For example, with 2 stored and
			// the slider moved to 3, one tick saves 3, and after that both match and nothing more
			// is written.
			if( SELMENEX.Connection.FocuserStatus == ConnectionStatus.Connected )
			{
				// Position
				dataFieldPosition.Value = SELMENEX.Focuser.Position.ToString();

				// Use the focuser rate as the default rate selection.
				int speed = SELMENEX.Settings.FocuserSlewRate;
				// Writing the slider back whenever it differs is what remembers the chosen rate.
				// The constructor loads the setting first, so the designer default of 3 never
				// overwrites it.
				if( labeledSliderRate.Value != speed )
				{
					SELMENEX.Settings.FocuserSlewRate = labeledSliderRate.Value;
				}
			}
			else
			{
				Close();
			}
		}

		#endregion

	}
}
