/*
 * Runs focuser calibration from a small dialog. Begin and Force Stop only send
 * CalibrateEnable(true) or CalibrateEnable(false), and a timer that polls the focuser decides
 * everything the dialog shows. Each tick reads the connection, position, IsCalibrating and
 * PercentCalibrated, then picks one of three layouts. While running it shows Force Stop and live
 * progress. When finished at 100 it shows the COMPLETE label. Otherwise it is idle, with Begin and
 * an empty bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PWI4Core;
using PWI4Core.Services;
using SYNORO.Controls;
using PWLibForms;

namespace SYNORO.Forms
{
	public class FocuserCalibrationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonFocuserCalibAbort;
		private System.Windows.Forms.Button buttonFocuserCalibBegin;
		private System.Windows.Forms.ProgressBar progressBarCalib;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// No Interval is set, so it ticks at the WinForms default of 100 ms, and it is enabled
		/// from construction.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private System.ComponentModel.IContainer components;
		private DataField dataFieldPosition;
		private Label labelFocuserCalibrationComplete;

		public FocuserCalibrationForm()
		{
			InitializeComponent();

			WinFormsThemer.ApplyTheme(this);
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
			this.label4 = new System.Windows.Forms.Label();
			this.buttonFocuserCalibAbort = new System.Windows.Forms.Button();
			this.buttonFocuserCalibBegin = new System.Windows.Forms.Button();
			this.progressBarCalib = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.labelFocuserCalibrationComplete = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.dataFieldPosition = new SYNORO.Controls.DataField();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(6, 79);
			this.label4.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.label4.Size = new System.Drawing.Size(124, 43);
			this.label4.TabIndex = 1;
			this.label4.Text = "Progress:";
			// 
			// buttonFocuserCalibAbort
			// 
			this.buttonFocuserCalibAbort.BackColor = System.Drawing.SystemColors.Control;
			this.buttonFocuserCalibAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserCalibAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFocuserCalibAbort.Location = new System.Drawing.Point(10, 24);
			this.buttonFocuserCalibAbort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonFocuserCalibAbort.Name = "buttonFocuserCalibAbort";
			this.buttonFocuserCalibAbort.Size = new System.Drawing.Size(170, 42);
			this.buttonFocuserCalibAbort.TabIndex = 2;
			this.buttonFocuserCalibAbort.Text = "Force Stop";
			this.buttonFocuserCalibAbort.UseVisualStyleBackColor = false;
			this.buttonFocuserCalibAbort.Click += new System.EventHandler(this.buttonFocuserCalibAbort_Click);
			// 
			// buttonFocuserCalibBegin
			// 
			this.buttonFocuserCalibBegin.BackColor = System.Drawing.SystemColors.Control;
			this.buttonFocuserCalibBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFocuserCalibBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFocuserCalibBegin.Location = new System.Drawing.Point(10, 24);
			this.buttonFocuserCalibBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonFocuserCalibBegin.Name = "buttonFocuserCalibBegin";
			this.buttonFocuserCalibBegin.Size = new System.Drawing.Size(170, 42);
			this.buttonFocuserCalibBegin.TabIndex = 0;
			this.buttonFocuserCalibBegin.Text = "Begin";
			this.buttonFocuserCalibBegin.UseVisualStyleBackColor = false;
			this.buttonFocuserCalibBegin.Click += new System.EventHandler(this.buttonFocuserCalibBegin_Click);
			// 
			// progressBarCalib
			// 
			this.progressBarCalib.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(130)))), ((int)(((byte)(32)))));
			this.progressBarCalib.Location = new System.Drawing.Point(136, 84);
			this.progressBarCalib.Name = "progressBarCalib";
			this.progressBarCalib.Size = new System.Drawing.Size(504, 40);
			this.progressBarCalib.Step = 1;
			this.progressBarCalib.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBarCalib.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 150);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(634, 89);
			this.label1.TabIndex = 17;
			this.label1.Text = "The calibration process finds the inward and outward limits of motion, and will t" +
    "ake several minutes to complete.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelFocuserCalibrationComplete
			// 
			this.labelFocuserCalibrationComplete.AutoSize = true;
			this.labelFocuserCalibrationComplete.BackColor = System.Drawing.Color.Transparent;
			this.labelFocuserCalibrationComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFocuserCalibrationComplete.ForeColor = System.Drawing.Color.Black;
			this.labelFocuserCalibrationComplete.Location = new System.Drawing.Point(212, 23);
			this.labelFocuserCalibrationComplete.Name = "labelFocuserCalibrationComplete";
			this.labelFocuserCalibrationComplete.Size = new System.Drawing.Size(210, 37);
			this.labelFocuserCalibrationComplete.TabIndex = 18;
			this.labelFocuserCalibrationComplete.Text = "COMPLETE!";
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// dataFieldPosition
			// 
			this.dataFieldPosition.AutoSize = true;
			this.dataFieldPosition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dataFieldPosition.Color = System.Drawing.SystemColors.ControlText;
			this.dataFieldPosition.Location = new System.Drawing.Point(458, 24);
			this.dataFieldPosition.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dataFieldPosition.Name = "dataFieldPosition";
			this.dataFieldPosition.Size = new System.Drawing.Size(188, 35);
			this.dataFieldPosition.TabIndex = 19;
			this.dataFieldPosition.TheFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.dataFieldPosition.TheName = "Position";
			this.dataFieldPosition.Value = "0000";
			// 
			// FocuserCalibrationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 246);
			this.Controls.Add(this.dataFieldPosition);
			this.Controls.Add(this.labelFocuserCalibrationComplete);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonFocuserCalibBegin);
			this.Controls.Add(this.progressBarCalib);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.buttonFocuserCalibAbort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FocuserCalibrationForm";
			this.Text = "Focuser Calibration";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FocuserCalibrationForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Event Handlers

		private void buttonFocuserCalibBegin_Click(object sender, System.EventArgs e)
		{
			// The buttons do not swap here; the next tick sees IsCalibrating and shows Force Stop.
			SELMENEX.Focuser.CalibrateEnable(true);
		}

		private void buttonFocuserCalibAbort_Click(object sender, System.EventArgs e)
		{
			SELMENEX.Focuser.CalibrateEnable(false);
		}

		/// <summary>
		/// Losing the focuser connection closes the dialog, and FormClosing then stops any running
		/// calibration.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			if (SELMENEX.Connection.FocuserStatus != ConnectionStatus.Connected)
			{
				Close();
				// Returning skips this tick's focuser reads once Close has been requested.
				return;
			}

			dataFieldPosition.Value = SELMENEX.Focuser.Position.ToString();
			// Begin and Force Stop share one spot, so only one is shown at a time.
			if (SELMENEX.Focuser.IsCalibrating)
			{
				buttonFocuserCalibAbort.Show();
				buttonFocuserCalibBegin.Hide();

				// PercentCalibrated must stay within the bar's 0 to 100 range, or this assignment
				// throws.
				progressBarCalib.Value = SELMENEX.Focuser.PercentCalibrated;
				labelFocuserCalibrationComplete.Hide();
			}
			else
			{
				// Not calibrating at 100 percent means a finished run, so both buttons stay
				// hidden.
				if (SELMENEX.Focuser.PercentCalibrated == 100)
				{
					labelFocuserCalibrationComplete.Show();
					buttonFocuserCalibAbort.Hide();
					buttonFocuserCalibBegin.Hide();

					progressBarCalib.Value = 100;
				}

				else
				{
					labelFocuserCalibrationComplete.Hide();
					buttonFocuserCalibAbort.Hide();
					buttonFocuserCalibBegin.Show();

					// A stopped or never-run calibration ends up here. For example, Force Stop at
					// 40 percent resets the bar to 0 and offers Begin again.
					progressBarCalib.Value = 0;
				}
			}
		}


		#endregion

		private void FocuserCalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If we close the form while the calibration is going on then just make it stop
			if (SELMENEX.Focuser.IsCalibrating)
			{
				SELMENEX.Focuser.CalibrateEnable(false);
			}
		}
	}
}
