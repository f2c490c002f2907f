/*
 * Window that starts, watches and cancels PEC training on the mount. A timer polls the mount's PEC
 * status. While training runs, the timer enables Cancel and moves a bar across a nominal ten
 * minutes counted from startTime. When data becomes available after the bar has moved, it reports
 * completion and closes the window. If the connection drops, it closes at once. Begin restarts the
 * clock and the timer, Cancel stops the timer, and closing always sends a cancel to the mount.
 */
using System;
using System.Windows.Forms;
using PWI4Core;
using PWI4Core.Services;
using PWI4Core.Services.Mount;
using PWLibForms;
using PWLibForms.Forms;

namespace SYNORO.Forms
{
	public class PecTrainingForm : Form
	{
		// Begin sets it again; a training already running when the form opens is timed from the opening.
		private DateTime startTime = DateTime.Now;

		private Button buttonEnableTraining;

		private Button buttonCancelTraining;

		private Label label1;

		private ProgressBar progressBar;

		private Timer timer;

		private Label labelStatus;

		private System.ComponentModel.IContainer components = null;

		public PecTrainingForm()
		{
			InitializeComponent();
			WinFormsThemer.ApplyTheme(this);
			// The index seek is requested only when the mount reports PEC_None at opening.
			if (SELMENEX.Mount.PecStatus == PecStatus.PEC_None)
			{
				SELMENEX.Mount.SeekPecIndexIfRequired();
			}
			// Both stay off until the first tick reads the mount status.
			buttonCancelTraining.Enabled = false;
			buttonEnableTraining.Enabled = false;
			progressBar.Value = 0;
			// No interval is set in InitializeComponent, so polling runs at the Windows Forms
			// default of 100 ms.
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// A lost connection ends polling and closes the form, and the FormClosing handler then
			// sends a cancel as well.
			if (SELMENEX.Connection.Status != ConnectionStatus.Connected)
			{
				timer.Stop();
				Close();
				return;
			}
			PecStatus pecStatus = SELMENEX.Mount.PecStatus;
			if (pecStatus == PecStatus.PEC_Training_Running)
			{
				labelStatus.Text = "PEC Training Active";
				buttonEnableTraining.Enabled = false;
				buttonCancelTraining.Enabled = true;
				TimeSpan elapsed = DateTime.Now - startTime;
				// Ten-minute scale in whole percent, so 300 s elapsed gives 100*300/600 = 50.
				int percent = 100 * (int)elapsed.TotalSeconds / 600;
				// Kept within 1..99 while running, so a nonzero bar shows training was seen
				// running here and 100 is left for completion.
				if (percent == 0)
				{
					percent = 1;
				}
				else if (percent > 99)
				{
					percent = 99;
				}
				progressBar.Value = percent;
			}
			else if (pecStatus == PecStatus.PEC_Data_Available && progressBar.Value != 0)
			{
				// Reached only after a running tick moved the bar, so data already available when
				// the form opened does not count as completion.
				labelStatus.Text = "PEC Training Complete!";
				progressBar.Value = 100;
				ThemedMessageBox themedMessageBox = new ThemedMessageBox();
				themedMessageBox.Message = "PEC Training is completed! PEC Playback has been enabled";
				themedMessageBox.Caption = "PEC Playback Complete";
				themedMessageBox.SetIconType(MessageBoxIcon.Asterisk);
				themedMessageBox.AddButton("OK", DialogResult.OK);
				// Stopped before the modal box, because its message loop would otherwise keep
				// firing ticks and reopen the box.
				timer.Stop();
				themedMessageBox.ShowDialog();
				Close();
			}
			else if (pecStatus == PecStatus.PEC_Data_Available || pecStatus == PecStatus.PEC_Data_Unavailable)
			{
				buttonCancelTraining.Enabled = false;
				buttonEnableTraining.Enabled = true;
			}
		}

		private void buttonCancelTraining_Click(object sender, EventArgs e)
		{
			// Stopping the timer freezes the bar and status label at their last values until Begin
			// starts it again.
			timer.Stop();
			if (SELMENEX.Mount.PecStatus == PecStatus.PEC_Training_Running)
			{
				SELMENEX.Mount.CancelPecTraining();
			}
			buttonEnableTraining.Enabled = true;
			buttonCancelTraining.Enabled = false;
		}

		private void buttonEnableTraining_Click(object sender, EventArgs e)
		{
			// startTime is reset before the timer starts, so the bar counts from this click.
			startTime = DateTime.Now;
			timer.Start();
			// When data already exists, playback is switched off first, then the UI thread pauses
			// 250 ms before training begins.
			if (SELMENEX.Mount.PecStatus == PecStatus.PEC_Data_Available)
			{
				SELMENEX.Mount.EnablePecPlayback(false);
				System.Threading.Thread.Sleep(250);
			}
			SELMENEX.Mount.BeginPecTraining();
			buttonEnableTraining.Enabled = false;
			buttonCancelTraining.Enabled = true;
		}

		private void PecTrainingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close path sends a cancel to the mount.
			SELMENEX.Mount.CancelPecTraining();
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
			components = new System.ComponentModel.Container();
			buttonEnableTraining = new System.Windows.Forms.Button();
			buttonCancelTraining = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			progressBar = new System.Windows.Forms.ProgressBar();
			timer = new System.Windows.Forms.Timer(components);
			labelStatus = new System.Windows.Forms.Label();
			SuspendLayout();
			this.buttonEnableTraining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonEnableTraining.Location = new System.Drawing.Point(8, 57);
			this.buttonEnableTraining.Margin = new System.Windows.Forms.Padding(2);
			this.buttonEnableTraining.Name = "buttonEnableTraining";
			this.buttonEnableTraining.Size = new System.Drawing.Size(103, 49);
			this.buttonEnableTraining.TabIndex = 0;
			this.buttonEnableTraining.Text = "Begin PEC Training";
			this.buttonEnableTraining.UseVisualStyleBackColor = true;
			this.buttonEnableTraining.Click += new System.EventHandler(buttonEnableTraining_Click);
			this.buttonCancelTraining.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonCancelTraining.Location = new System.Drawing.Point(349, 57);
			this.buttonCancelTraining.Margin = new System.Windows.Forms.Padding(2);
			this.buttonCancelTraining.Name = "buttonCancelTraining";
			this.buttonCancelTraining.Size = new System.Drawing.Size(103, 49);
			this.buttonCancelTraining.TabIndex = 1;
			this.buttonCancelTraining.Text = "Cancel PEC Training";
			this.buttonCancelTraining.UseVisualStyleBackColor = true;
			this.buttonCancelTraining.Click += new System.EventHandler(buttonCancelTraining_Click);
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(5, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(447, 49);
			this.label1.TabIndex = 2;
			this.label1.Text = "Before beginning PEC training, please verify your auto-guider is connected and running. Approximate completion time of PEC training is 10 minutes.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.progressBar.Location = new System.Drawing.Point(115, 71);
			this.progressBar.Margin = new System.Windows.Forms.Padding(2);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(231, 26);
			this.progressBar.TabIndex = 3;
			this.timer.Tick += new System.EventHandler(timer_Tick);
			this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelStatus.Location = new System.Drawing.Point(8, 123);
			this.labelStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(444, 21);
			this.labelStatus.TabIndex = 4;
			this.labelStatus.Text = "Click 'Begin PEC Training' when ready";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 150);
			this.Controls.Add(labelStatus);
			this.Controls.Add(progressBar);
			this.Controls.Add(buttonCancelTraining);
			this.Controls.Add(buttonEnableTraining);
			this.Controls.Add(label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "PecTrainingForm";
			Text = "PEC Training";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(PecTrainingForm_FormClosing);
			ResumeLayout(false);
		}
	}
}
