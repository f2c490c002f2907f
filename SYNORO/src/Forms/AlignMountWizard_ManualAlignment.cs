/*
 * Runs a manual mount alignment as three steps: pick a target, slew to it, then center it. A
 * target comes in through TargetSelected, from outside or from the suggested-targets combo box.
 * Each button calls a caller-assigned Action and then moves the form to a new step with SetStep.
 * SetStep enables one group box per step, and that enabled state is the only record of the current
 * step. A timer polls the mount service to go from slewing to centering, or back to selection if
 * the slew was aborted. During centering a jog window is shown next to the form.
 */
using PWI4Core;
using SYNORO.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using PWLib.Catalogs;
using PWLib.ComboBoxItems;

namespace SYNORO.Forms
{
    public partial class AlignMountWizard_ManualAlignment : Form, TargetSelectedListener
    {
        /// <summary>
        /// A new instance is created each time the centering step is entered. It is closed whenever
        /// SELECT_TARGET or SLEWING is set.
        /// </summary>
        private JogForm _jogForm;

        public AlignMountWizard_ManualAlignment()
        {
            // Must run before PopulateSuggestedTargets, because the combo box it fills is created
            // here.
            InitializeComponent();
            PopulateSuggestedTargets();
            PWLibForms.WinFormsThemer.ApplyTheme(this);

            // Initialize to first step.
            SetStep(STEP.SELECT_TARGET);
        }

        private PWLib.Astro.RaDec _targetRaDec2000 = null;
        /// <summary>
        /// TargetSelected fills in the placeholder. For example, the name "Vega" gives "Go
        /// To\nVega".
        /// </summary>
        private string _gotoButtonTemplate = "Go To\n{targetName}";
        private string _selectedTargetName = null;

        /// <summary>
        /// A disabled select group means the form is slewing or centering. In that case the pending
        /// slew is cancelled and step 1 is restored first. This comes before the target fields are
        /// set because SetStep overwrites the title and disables the Go To button.
        /// </summary>
        public void TargetSelected(string name, PWLib.Astro.RaDec raDec2000)
        {
            // In case the user picked a new target while in the middle of slewing, abort.
            if (groupBoxSelectTarget.Enabled == false)
            {
                CancelSlewClicked?.Invoke();
                SetStep(STEP.SELECT_TARGET);
            }
            _selectedTargetName = name;
            labelTitle.Text = $"Selected: {name}";

            _targetRaDec2000 = raDec2000;
            buttonGoToTarget.Enabled = true;
            buttonGoToTarget.Text = _gotoButtonTemplate.Replace("{targetName}", name);
        }

        public void DisableFinishButton()
        {
            // The button is hidden, not just disabled, so it cannot be re-enabled by any step
            // change.
            buttonEndAlignment.Hide();
        }
        private void buttonGoToTarget_Click(object sender, EventArgs e)
        {
            // GotoClicked is called without a null check, so the owner must assign it before this
            // button can be used.
            GotoClicked();
            SetStep(STEP.SLEWING);
        }

        private void buttonCancelSlew_Click(object sender, EventArgs e)
        {
            // Unlike TargetSelected, this has no null check. The Cancel button therefore needs
            // CancelSlewClicked to be assigned.
            CancelSlewClicked.Invoke();
            SetStep(STEP.SELECT_TARGET);
        }

        private void buttonAddToModel_Click(object sender, EventArgs e)
        {
            // Once the point is added, the form goes back to step 1 so the next target can be
            // picked.
            AddToModelClicked.Invoke();
            SetStep(STEP.SELECT_TARGET);
        }

        private void buttonSelectDifferentTarget_Click(object sender, EventArgs e)
        {
            SetStep(STEP.SELECT_TARGET);
        }

        public enum STEP { SELECT_TARGET, SLEWING, CENTER_TARGET };
        public Action AddToModelClicked { get; set; }
        public Action CancelSlewClicked { get; set; }
        public Action GotoClicked { get; set; }
        public Action FinishAlignmentClicked {get;set;} 
        /// <summary>
        /// Invoked only when a target is chosen from the combo box, not when TargetSelected is
        /// called from outside.
        /// </summary>
        public Action<string, PWLib.Astro.RaDec> SuggestedTargetSelected;

        private void buttonEndAlignment_Click(object sender, EventArgs e)
        {
            FinishAlignmentClicked();
        }

        public void SetStep(STEP step)
        {
            // Each case enables exactly one group box. The marquee animates, at speed 5, only
            // while slewing.
            switch(step)
            {
                case STEP.SELECT_TARGET:
                    labelTitle.Text = "Select a target from the SkyViewer or list";
                    buttonGoToTarget.Enabled = false;
                    groupBoxSelectTarget.Enabled = true;
                    groupBoxSlewing.Enabled = false;
                    groupBoxCenterTarget.Enabled = false;
                    progressBar.Value = 0;
                    progressBar.MarqueeAnimationSpeed = 0;
                    _ShowJogForm(false);
                    break;
                case STEP.SLEWING:
                    labelTitle.Text = "Mount is slewing to " + _selectedTargetName;
                    groupBoxSelectTarget.Enabled = false;
                    groupBoxSlewing.Enabled = true;
                    groupBoxCenterTarget.Enabled = false;
                    progressBar.Value = 0;
                    progressBar.MarqueeAnimationSpeed = 5;
                    _ShowJogForm(false);
                    break;
                case STEP.CENTER_TARGET:
                    labelTitle.Text = "Center " + _selectedTargetName + " telescope";
                    groupBoxSelectTarget.Enabled = false;
                    groupBoxSlewing.Enabled = false;
                    groupBoxCenterTarget.Enabled = true;
                    progressBar.Value = 0;
                    progressBar.MarqueeAnimationSpeed = 0;
                    _ShowJogForm(true);
                    break;
            }
        }

        /// <summary>
        /// The step is read from which group box is enabled. While slewing, an abort is checked
        /// before completion. An abort takes the same path as pressing Cancel, so CancelSlewClicked
        /// is called and the form returns to step 1.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            ucAlignmentSidebar.UpdateStatus();
            if(groupBoxSelectTarget.Enabled == true)
            {

            }
            else if (groupBoxSlewing.Enabled == true)
            {
                if (SELMENEX.MountService.IsLastSlewAborted == true)
                {
                    buttonCancelSlew_Click(null, null);
                }
                else if (SELMENEX.MountService.IsLastSlewComplete == true)
                {
                    SetStep(STEP.CENTER_TARGET);
                }                
            }
        }

        private void PopulateSuggestedTargets()
        {
            var results = PointingModelTargetHelper.FindSuggestedTargets(4, 4, 0d);            
            // The list holds a plain string header for each sky sector, followed by that sector's
            // targets as ComboBoxItem entries.
            comboBoxSuggestedTargets.Items.Clear();
            foreach (var sector in new[] {
                new { Name = "Southwestern sky", Targets = results.SouthWestTargets},
                new { Name = "Northwestern sky", Targets = results.NorthWestTargets},
                new { Name = "Northeastern sky", Targets = results.NorthEastTargets},
                new { Name = "Southeastern sky", Targets = results.SouthEastTargets} })
            {
                comboBoxSuggestedTargets.Items.Add(sector.Name);
                foreach (PWLib.Catalogs.SkyObject so in sector.Targets)
                {
                    var item = new ComboBoxItem<SkyObject>(so.Name, so);
                                        
                    comboBoxSuggestedTargets.Items.Add(item);
                }
            }
        }

        private void comboBoxSuggestedTargets_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem<PWLib.Catalogs.SkyObject> item = comboBoxSuggestedTargets.SelectedItem as ComboBoxItem<PWLib.Catalogs.SkyObject>;
            // Header rows are strings, so the cast gives null and picking a header does nothing.
            if (item == null)
                return;
            
            PWLib.Astro.RaDec raDec2000 = item.Value.RaDec2000;
            TargetSelected(item.Name, raDec2000);
            SuggestedTargetSelected(item.Name, raDec2000);
            // Clearing the selection lets the same target be picked again. The cleared box then
            // shows the placeholder text drawn for index -1.
            comboBoxSuggestedTargets.SelectedItem = null;
            buttonGoToTarget.Focus();
        }


        private void comboBoxSuggestedTargets_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            
            // An index of -1 means no item is selected. The closed box then shows this
            // placeholder.
            object item = "Suggested targets";
            if (e.Index >= 0)
            {
                item = comboBox.Items[e.Index];
            }
            e.DrawBackground();
            if (e.Bounds.Height > 0)
            {
                using (System.Drawing.Brush brush = new SolidBrush(comboBox.ForeColor))
                {
                    using (Font finalFont = new Font(comboBox.Font, FontStyle.Bold))
                    {
                        // Header strings and the placeholder are drawn in bold. Targets are
                        // indented two spaces in the normal font.
                        if (item is string)
                        {
                            e.Graphics.DrawString(item.ToString(), finalFont, brush, e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString("  " + item.ToString(), comboBox.Font, brush, e.Bounds);
                    }
                }
                }
            }
            e.DrawFocusRectangle();
        }

        private void _ShowJogForm(bool show)
        {
            if (show)
            {
                _jogForm = new JogForm();
                _jogForm.Owner = this;
                _jogForm.Show();
                // The position is set after Show. If the form's left edge is past the middle of
                // the primary working area, the jog window goes to its left. For example, with a
                // right edge of 1920 and X = 1200, since 1200 > 960 the window is placed at 1200
                // minus its width.
                if (Location.X > Screen.PrimaryScreen.WorkingArea.Right / 2)
                    _jogForm.Location = new Point(Location.X - _jogForm.Width, Location.Y);
                else
                    _jogForm.Location = new Point(Location.X + this.Width, Location.Y);
            }
            else
            {
                // The null check covers leaving a step before the jog window was ever created.
                if (_jogForm != null)
                    _jogForm.Close();
            }
        }
    }
}
