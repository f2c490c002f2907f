/*
 * Jog window whose direction buttons slew the mount manually, with the slew rate kept in step
 * across the buttons, the hot keys and the saved settings. A rate change made on the buttons is
 * written to both the hot keys and the settings. The timer copies the hot-key rate back onto the
 * buttons, so a change made by a hot key shows there too.
 */
using SYNORO.Controls;

using System;
using System.Windows.Forms;
using PWI4Core;

namespace SYNORO.Forms
{
	public class JogForm : SelmenexHotKeyForm
	{
	    private PWLibForms.Controls.ucDorrovanDirectionButtons dorrovanDirectionButtons;
		private Timer timer;
		private System.ComponentModel.IContainer components = null;

		public JogForm()
		{
			InitializeComponent();
			PWLibForms.WinFormsThemer.ApplyTheme(this);
			// Each click passes the pressed button and its rate straight to the mount's manual
			// slew.
			dorrovanDirectionButtons.DirectionClick += (button, rate) => SELMENEX.Mount.ManualSlewMount(button, rate);
			dorrovanDirectionButtons.RateChanged += rate =>
			{
			    SelmenexHotKeys.SlewRate = rate;
			    SELMENEX.Settings.SlewRate = rate;
			};
			// The saved rate replaces the designer's 9 and also seeds the hot keys.
			int savedRate = SELMENEX.Settings.SlewRate;
			dorrovanDirectionButtons.Rate = savedRate;
			SelmenexHotKeys.SlewRate = savedRate;
			TopMost = true;
		}

		/// <summary>
		/// Sets the buttons and the hot keys together, but does not write the saved setting itself.
		/// </summary>
		public void SetRate(int rate)
		{
		    dorrovanDirectionButtons.Rate = rate;
		    SelmenexHotKeys.SlewRate = rate;
		}

	    /// <summary>
	    /// Polls the hot-key rate so that rate changes made by hot keys show on the buttons. The
	    /// designer enables this timer at its default 100 ms interval.
	    /// </summary>
	    private void timer_Tick(object sender, EventArgs e)
		{
			SetRate(SelmenexHotKeys.SlewRate);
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
		    dorrovanDirectionButtons = new PWLibForms.Controls.ucDorrovanDirectionButtons();
			timer = new System.Windows.Forms.Timer(components);
			SuspendLayout();
			// 
            // dorrovanDirectionButtons
            // 
            this.dorrovanDirectionButtons.Anchor = AnchorStyles.Top;
            this.dorrovanDirectionButtons.AutoSize = true;
            this.dorrovanDirectionButtons.BackColor = System.Drawing.Color.Transparent;
            this.dorrovanDirectionButtons.ButtonCornerColor = System.Drawing.Color.Transparent;
            this.dorrovanDirectionButtons.ButtonRateColor = System.Drawing.Color.Transparent;
            this.dorrovanDirectionButtons.ButtonUpDownLeftRightColor = System.Drawing.Color.Transparent;
            this.dorrovanDirectionButtons.DirectionClick = null;
            this.dorrovanDirectionButtons.Location = new System.Drawing.Point(20, 19);
            this.dorrovanDirectionButtons.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.dorrovanDirectionButtons.Name = "dorrovanDirectionButtons";
            this.dorrovanDirectionButtons.Rate = 9;
            this.dorrovanDirectionButtons.RateChanged = null;
            this.dorrovanDirectionButtons.Size = new System.Drawing.Size(136, 177);
            this.dorrovanDirectionButtons.TabIndex = 10;
			// 
			// timer
			// 
			timer.Enabled = true;
			timer.Tick += new System.EventHandler(timer_Tick);
			// 
			// JogForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(174, 214);
			Controls.Add(dorrovanDirectionButtons);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "JogForm";
			Text = "Slew Controls";
			ResumeLayout(false);
            PerformLayout();
		}
	}
}
