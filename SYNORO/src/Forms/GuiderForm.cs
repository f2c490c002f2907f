using System;
using PWLib.ExtensionMethods;
using PWLibForms;
using PWI4Core;
using PWLib.UserControls;

namespace SYNORO.Forms
{
	public class GuiderForm : PWLib.Forms.SingleInstanceForm
	{
		/// <summary>
		/// Pulse length in milliseconds, limited to 0–2550 with a default of 100 by
		/// InitializeComponent; the value is read on each button click.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericDurationMsec;
		private PWLib.UserControls.ucDirectionButtons ucDirectionButtons;
		private System.Windows.Forms.Label labelAxis0Status;
		private System.Windows.Forms.Label labelAxis1Status;
		/// <summary>
		/// Enabled in InitializeComponent, so it ticks from construction at the default interval
		/// whether or not the form is shown.
		/// </summary>
		private System.Windows.Forms.Timer timerRefresh;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;

		public GuiderForm()
		{
			InitializeComponent();

			// Disable corner buttons because diagonal pulse guiding is not supported
			ucDirectionButtons.buttonUpLeft.Visible = false;
			ucDirectionButtons.buttonUpRight.Visible = false;
			ucDirectionButtons.buttonDownLeft.Visible = false;
			ucDirectionButtons.buttonDownRight.Visible = false;

			WinFormsThemer.ApplyTheme(this);
		}

		private void timerRefresh_Tick(object sender, EventArgs e)
		{
			// The timer keeps running while the form is hidden, so label updates are skipped until
			// it is visible again.
			if (!Visible)
				return;

			labelAxis0Status.Text = PWI4Core.SELMENEX.Mount.LatestStatus.IsPulseGuideInProgress[0] ? "PulseGuiding" : "Idle";
			labelAxis1Status.Text = PWI4Core.SELMENEX.Mount.LatestStatus.IsPulseGuideInProgress[1] ? "PulseGuiding" : "Idle";
		}

		private void ucDirectionButtons_DirectionClick(object sender, DirectionButton direction)
		{
			// Up and Down move axis 1 and Left and Right move axis 0, with the sign giving
			// direction; for example, Left gives axis 0 and speed -1.
			int axis, speed;

			if (direction == DirectionButton.Up)
			{
				axis = 1;
				speed = +1;
			}
			else if (direction == DirectionButton.Down)
			{
				axis = 1;
				speed = -1;
			}
			else if (direction == DirectionButton.Left)
			{
				axis = 0;
				speed = -1;
			}
			else // (direction == DirectionButton.Right)
			{
				axis = 0;
				speed = +1;
			}

			// Because the maximum is 2550, the decimal-to-int cast cannot overflow.
			PWI4Core.SELMENEX.Mount.PulseGuideAxis(axis, speed, (int)numericDurationMsec.Value);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns timerRefresh, so disposing it stops further ticks.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.numericDurationMsec = new System.Windows.Forms.NumericUpDown();
			this.ucDirectionButtons = new PWLib.UserControls.ucDirectionButtons();
			this.labelAxis0Status = new System.Windows.Forms.Label();
			this.labelAxis1Status = new System.Windows.Forms.Label();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericDurationMsec)).BeginInit();
			this.SuspendLayout();
			// 
			// numericDurationMsec
			// 
			this.numericDurationMsec.Location = new System.Drawing.Point(150, 86);
			this.numericDurationMsec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.numericDurationMsec.Maximum = new decimal(new int[] { 2550, 0, 0, 0 });
			this.numericDurationMsec.Name = "numericDurationMsec";
			this.numericDurationMsec.Size = new System.Drawing.Size(110, 26);
			this.numericDurationMsec.TabIndex = 0;
			this.numericDurationMsec.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// ucDirectionButtons
			// 
			this.ucDirectionButtons.Location = new System.Drawing.Point(18, 18);
			this.ucDirectionButtons.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.ucDirectionButtons.MiddleLabel = "";
			this.ucDirectionButtons.Name = "ucDirectionButtons";
			this.ucDirectionButtons.Size = new System.Drawing.Size(96, 98);
			this.ucDirectionButtons.TabIndex = 1;
			this.ucDirectionButtons.DirectionClick += new PWLib.UserControls.DirectionButtonHandler(this.ucDirectionButtons_DirectionClick);
			// 
			// labelAxis0Status
			// 
			this.labelAxis0Status.AutoSize = true;
			this.labelAxis0Status.Location = new System.Drawing.Point(146, 18);
			this.labelAxis0Status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelAxis0Status.Name = "labelAxis0Status";
			this.labelAxis0Status.Size = new System.Drawing.Size(99, 20);
			this.labelAxis0Status.TabIndex = 2;
			this.labelAxis0Status.Text = "Axis 0 status";
			// 
			// labelAxis1Status
			// 
			this.labelAxis1Status.AutoSize = true;
			this.labelAxis1Status.Location = new System.Drawing.Point(304, 18);
			this.labelAxis1Status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelAxis1Status.Name = "labelAxis1Status";
			this.labelAxis1Status.Size = new System.Drawing.Size(99, 20);
			this.labelAxis1Status.TabIndex = 2;
			this.labelAxis1Status.Text = "Axis 1 status";
			// 
			// timerRefresh
			// 
			this.timerRefresh.Enabled = true;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(268, 89);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "msec";
			// 
			// GuiderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 148);
			this.Controls.Add(this.labelAxis1Status);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelAxis0Status);
			this.Controls.Add(this.ucDirectionButtons);
			this.Controls.Add(this.numericDurationMsec);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "GuiderForm";
			this.Text = "Guider";
			((System.ComponentModel.ISupportInitialize)(this.numericDurationMsec)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
