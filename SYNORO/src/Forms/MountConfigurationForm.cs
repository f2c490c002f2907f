/*
 * Shows a Celestron mount's settings in one scrolling form and writes the user's edits back to the
 * mount and to the application settings. When the form is shown or Reset is pressed, _ResetDisplay
 * reads the mount's capabilities (Info) to hide unsupported sections. It then fills the controls
 * from the stored configuration, the latest status and SELMENEX.Settings. Accept builds a
 * CelestronMountConfiguration from the controls and writes it in one call. It then applies PEC
 * playback, tracking and the meridian and altitude settings through separate calls, then closes.
 * Cordwrap is the only section held in fields rather than controls, so its two buttons change
 * nothing until Accept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PWI4Core;
using PWI4Core.Services;
using PWLib.Hardware.Celestron;
using SYNORO.Controls;
using PWLibForms.Forms;
using MountTypes = PWI4Core.Services.Mount.AlignmentModelXpExtendedInfo.MountTypes;

namespace SYNORO.Forms
{
    /// <summary>
    /// Every value shown here is read from the mount again on each show, so the form keeps no copy
    /// of the configuration between openings apart from the two cordwrap fields.
    /// </summary>
    public class MountConfigurationForm : Form
    {
        /// <summary>
        /// This is loaded from the mount's configuration when the display is filled, set by the
        /// two cordwrap buttons and read only on Accept.
        /// </summary>
        bool enableCordwrap = false;

        /// <summary>
        /// The stored cordwrap position, loaded with enableCordwrap. "Enable Cordwrap Here" clears
        /// it, so that Accept sets the position from where the mount is now.
        /// </summary>
        int? cordwrapPositionDeg;

        Button buttonReset;
        Button buttonAccept;
        Panel panelBacklash;
        Panel panelSlewLimits;
        CheckBox checkBoxPecEnable;
        Panel panelCustomRate9;
        Label labelRateValue;
        CheckBox checkBoxEnableCustomRate9;
        Panel panelAutoGuiderRates;
        Panel panelPec;
        /// <summary>
        /// Owns the tooltips created in InitializeComponent, so disposing it in Dispose releases
        /// them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        NumericUpDown numericUpDownRate9Value;
        ToolTip toolTipCustomRate9;
        ToolTip toolTipSlewLimitEast;
        ToolTip toolTipSlewLimitWest;
        ToolTip toolTipEnablePec;
        ToolTip toolTipAgRateRa;
        ToolTip toolTip1AgRateDec;
        ToolTip toolTipBacklashRa;
        ToolTip toolTipBacklashDec;
        ToolTip toolTipGotoAppDirRa;
        ToolTip toolTipGotoAppDirDec;
        ToolTip toolTipEnableCustomRate9;
        CheckBox checkBoxEnableRaSlewlimits;
        TableLayoutPanel tableLayoutPanel1;
        Panel panelButtons;
        LabeledSlider labeledSliderRaSLEast;
        LabeledSlider labeledSliderRaSLWest;
        FlowLayoutPanel flowLayoutPanel1;
        TableLayoutPanel tableLayoutPanelCustomRate9;
        Label labelCustomRate9;
        TableLayoutPanel tableLayoutPanelCordwrap;
        LabeledSlider labeledSliderRaBL;
        LabeledSlider labeledSliderDecBL;
        TableLayoutPanel tableLayoutPanelBacklash;
        Label labelBacklash;
        TableLayoutPanel tableLayoutPanelRaSlewlimits;
        Label labelSlewLimits;
        Panel panelCordwrap;
        Label label1;
        Button buttonDisableCordwrap;
        Button buttonSetCordwrap;
        Label labelCordwrap;
        TableLayoutPanel tableLayoutPanelPec;
        TableLayoutPanel tableLayoutPanelAgRates;
        Label labelAutoGuiderRates;
        Label label2;
        TableLayoutPanel tableLayoutPanelAltSlewLimits;
        Panel panelAltitudeSlewLimits;
        Label labelUpperSlewLimit;
        NumericUpDown numericUpDownLowerSlewLimit;
        Label labelLowerSlewLimit;
        NumericUpDown numericUpDownUpperSlewLimit;
        CheckBox checkBoxAltitudeSlewLimits;
        Label labelAltitudeSlewlimits;
        TableLayoutPanel tableLayoutPanelTracking;
        Panel panelTracking;
        CheckBox checkBoxRaDecTracking;
        ComboBox comboBoxTrackingRate;
        Label label6;
        Label labelTracking;
        private LabeledSlider labeledSliderAgRateDec;
        private LabeledSlider labeledSliderAgRateRa;
        TableLayoutPanel tableLayoutPanelMeridianSweep;
        Panel panelMeridianSweep;
        NumericUpDown numericUpDownMeridianSweepAngle;
        Label labelMeridianSweepAngle;
        CheckBox checkBoxEnableMeridianSweep;
        ComboBox comboBoxMeridianSweepMode;
        Label labelMeridianSweepMode;
        Label labelMeridianSweep;
        TableLayoutPanel tableLayoutPanelGotAppDir;
        Panel panelGotoApproachDirection;
        ComboBox comboBoxGotoApproachDec;
        ComboBox comboBoxGotoApproachRa;
        Label labelGotoApproachDec;
        Label labelGotoApproachRa;
        Label labelGotoApproachDirection;

        /// <summary>
        /// InitializeComponent must run first: theming and the tooltip texts below both need the
        /// controls to exist.
        /// </summary>
        public MountConfigurationForm()
        {
            InitializeComponent();

            PWLibForms.WinFormsThemer.ApplyTheme(this);

            toolTipEnableCustomRate9.SetToolTip(checkBoxEnableCustomRate9, "" +
                "If enabled, the value below is the rate which the mount will slew at when slewing at rate 9.\n" +
                "If disabled, the default rate 9 value (mount specific) will be used.");

            toolTipCustomRate9.SetToolTip(numericUpDownRate9Value, "Sets the speed that the mount will slew at when going at rate 9.");

            toolTipSlewLimitEast.SetToolTip(labeledSliderRaSLEast, "" +
                "Sets how far short/past meridian the mount will slew when on the east side of the mount.\n" +
                "-20 is 20 degrees past meridian\n" +
                "40 is 40 degrees before meridian");

            toolTipSlewLimitWest.SetToolTip(labeledSliderRaSLWest, "" +
                "Sets how far short/past meridian the mount will slew when on the west side of the mount.\n" +
                "A value of '-20' is 20 degrees past meridian\n"+
                "A value of '40' is 40 degrees before meridian");

            toolTipEnablePec.SetToolTip(checkBoxPecEnable, "This will enable/disable PEC playback. PEC must be trained before this functionality is useful.");

            toolTipAgRateRa.SetToolTip(labeledSliderAgRateRa, "Sets how responsive the mount is to auto-guider pulses in the RA axis.");
            toolTipAgRateRa.SetToolTip(labeledSliderAgRateDec, "Sets how responsive the mount is to auto-guider pulses in the DEC axis.");

            toolTipBacklashRa.SetToolTip(labeledSliderRaBL, "" +
                "Sets the amount of backlash compensation in the RA axis.\nThe value requires tuning by guess-and-check.");

            toolTipBacklashDec.SetToolTip(labeledSliderDecBL, "" +
                "Sets the amount of backlash compensation in the DEC axis.\nThe value requires tuning by guess-and-check.");

            toolTipGotoAppDirRa.SetToolTip(comboBoxGotoApproachRa, "Direction from which gotos will approach in RA.");
            toolTipGotoAppDirDec.SetToolTip(comboBoxGotoApproachDec, "Direction from which gotos will approach in DEC.");
        }

        /// <summary>
        /// Filling happens here rather than in the constructor, so each show reads the mount's
        /// state at that moment.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The display is filled from the mount every time the form is shown, so stale values
            // from a previous opening are replaced.
            _ResetDisplay();
        }

        /// <summary>
        /// Wired to the checkbox, so setting Checked in _ResetDisplay also enables or disables the
        /// rate field through this handler.
        /// </summary>
        void checkBoxEnableCustomRate9_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownRate9Value.Enabled = checkBoxEnableCustomRate9.Checked;
            labelRateValue.Enabled = checkBoxEnableCustomRate9.Checked;
        }

        /// <summary>
        /// Handles the Accept button. Writing the configuration comes first. PEC, tracking,
        /// meridian sweep and altitude limits follow as separate steps, so an exception in a later
        /// step leaves the earlier writes in place and the form open.
        /// </summary>
        void buttonSendConfiguration_Click(object sender, EventArgs e)
        {
            // convert RadsAngle to degreesPolarAngle
            const double pi = Math.PI;

            // Axis 0 comes in radians and is shifted by pi before the degree conversion, so the
            // stored position is 180 degrees away from the current one, as the cordwrap label
            // says. For example, 0 rad gives 180 and -pi/2 gives 90. The cast to int drops the
            // fraction. It is computed on every Accept but only sent when cordwrap is enabled
            // here; a cordwrap enabled before keeps its stored position.
            int currentPositionDeg = (int)((SELMENEX.Mount.GetAxis0Rads() + pi) * 180 / pi);

            // Every field is read from its control, even in sections _ResetDisplay hid. A hidden
            // auto-guider section keeps the designer value 99, which is sent as (99*256+99)/100 =
            // 254.
            CelestronMountConfiguration cmc = new CelestronMountConfiguration()
            {
                CustomRate9Enabled = checkBoxEnableCustomRate9.Checked,
                CustomRate9 = (double)numericUpDownRate9Value.Value,

                RaSlewLimitEnabled = checkBoxEnableRaSlewlimits.Checked,
                RaSlewLimitNegative = labeledSliderRaSLEast.Value,
                RaSlewLimitPositive = 180 - labeledSliderRaSLWest.Value,

                PecEnabled = checkBoxPecEnable.Checked,

                // Rounded up, so that the percentage shown on the next opening (rounded down from
                // the stored rate) is the one accepted here.
                AutoGuiderRateRa = (labeledSliderAgRateRa.Value * 256 + 99) / 100,
                AutoGuiderRateDec = (labeledSliderAgRateDec.Value * 256 + 99) / 100,

                BacklashRa = labeledSliderRaBL.Value,
                BacklashDec = labeledSliderDecBL.Value,

                GotoApproachIsPosRa = comboBoxGotoApproachRa.SelectedItem.ToString() == "Positive",
                GotoApproachIsPosDec = comboBoxGotoApproachDec.SelectedItem.ToString() == "Positive",

                CordwrapEnabled = enableCordwrap,
                CordwrapPositionDeg = enableCordwrap ? cordwrapPositionDeg ?? currentPositionDeg : 0,
            };


            // The whole configuration, including PecEnabled, is written before the PEC prompt
            // below. Declining the prompt only skips starting playback.
            SELMENEX.Mount.WriteConfig(cmc);

            // An unchecked box always turns playback off, even on a mount whose PEC section is
            // hidden.
            if (checkBoxPecEnable.Checked)
            {
                // Starting playback from the Disabled state makes the RA axis search for its
                // index, so the user must confirm first. Any other status starts playback
                // directly.
                if (PWI4Core.SELMENEX.Mount.PecStatus == Mount.PecStatus.Disabled)
                {
                    // The box is disposed right after ShowDialog, because a form closed from a
                    // modal dialog is hidden, not disposed.
                    ThemedMessageBox tmb = new ThemedMessageBox()
                    {
                        Message = "In order to enable PEC, the RA axis must search for the PEC index. It will then restore the current position.  Continue?",
                        Caption = "Enabling PEC"
                    };

                    tmb.SetIconType(MessageBoxIcon.Question);
                    tmb.AddButton("Yes", DialogResult.OK);
                    tmb.AddButton("No", DialogResult.Cancel);

                    tmb.Owner = this;

                    DialogResult dr = tmb.ShowDialog();
                    tmb.Dispose();
                    if (dr == DialogResult.OK)
                        PWI4Core.SELMENEX.Mount.EnablePecPlayback(true);

                    // do nothing on cancel result
                }
                else
                    PWI4Core.SELMENEX.Mount.EnablePecPlayback(true);
            }
            else
                PWI4Core.SELMENEX.Mount.EnablePecPlayback(false);


            // RADEC
            SELMENEX.Mount.SetRaDecTracking(checkBoxRaDecTracking.Checked);

            // RATE
            SELMENEX.Mount.SetTrackingRate((Mount.TrackingRateTypes)comboBoxTrackingRate.SelectedItem);

            // Meridian
            if (checkBoxEnableMeridianSweep.Checked)
            {
                // The decimal value is truncated by the cast. When sweep is disabled, the angle
                // setting is left as it was and only the mode is cleared.
                SELMENEX.Settings.MountMeridianSweepAngleDeg = (int)numericUpDownMeridianSweepAngle.Value;
                // The combo holds enum names as strings, so the mode is found by name. If nothing
                // matches, the stored mode stays as it was.
                foreach (Mount.MeridianSweepModes meridianSweepMode in Enum.GetValues(typeof(Mount.MeridianSweepModes)))
                {
                    // This loop is reached only when the checkbox is checked, and _ResetDisplay
                    // checks it only after filling and selecting an item. SelectedItem is
                    // therefore not null here.
                    if (comboBoxMeridianSweepMode.SelectedItem.ToString() == meridianSweepMode.ToString())
                    {
                        SELMENEX.Settings.MountMeridianSweepMode = meridianSweepMode;
                    }
                }
            }
            else
            {
                // None is the stored form of "disabled", matching how _ResetDisplay derives the
                // checkbox state.
                SELMENEX.Settings.MountMeridianSweepMode = Mount.MeridianSweepModes.None;
            }

            // Altitude Slewlimits
            if (checkBoxAltitudeSlewLimits.Checked)
            {

                // On a Gem mount this section is hidden and its checkbox is never loaded, so the
                // designer default (unchecked) writes false here.
                SELMENEX.Settings.SlewLimitAltitudeEnabled = true;
                // These values are stored as entered. _ResetDisplay pulls any stored pair that
                // breaks its range rules back to defaults on the next show.
                SELMENEX.Settings.SlewLimitAltitudeHighDegs = (int)numericUpDownUpperSlewLimit.Value;
                // For example, lower -10 and upper 85 are stored as -10 and 85.
                SELMENEX.Settings.SlewLimitAltitudeLowDegs = (int)numericUpDownLowerSlewLimit.Value;
            }
            else
            {
                SELMENEX.Settings.SlewLimitAltitudeEnabled = false;
            }
            // Close runs only after every write above has returned.
            Close();
        }

        void buttonReset_Click(object sender, EventArgs e)
        {
            _ResetDisplay();
        }

        /// <summary>
        /// Shared by OnShown and Reset. Sections are only ever hidden, never shown again; the
        /// RA/Dec tracking checkbox is the one control that is both shown and hidden here.
        /// </summary>
        void _ResetDisplay()
        {
            // Info holds what the mount can do and decides which sections are hidden. Config holds
            // the current values.
            CelestronMountModel info = SELMENEX.Mount.Info;
            // Config supplies the stored values for custom rate, RA limits, auto-guider rates,
            // cordwrap, backlash and goto approach. The other sections read live status or
            // settings.
            CelestronMountConfiguration config = SELMENEX.Mount.Config;

            // Convert mount modeling data to readable IDs depending on if mount is ALT or GEM
            if (!info.IsGem)
            {
                // These labels are only set for non-GEM mounts; otherwise the designer text RA/DEC
                // stays.
                labelGotoApproachRa.Text = "AZM:";
                labelGotoApproachDec.Text = "ALT:";

                labeledSliderRaBL.Label = "Azm (0-99)";
                labeledSliderDecBL.Label = "Alt (0-99)";
            }

            // PEC
            if (!info.HasPec)
                tableLayoutPanelPec.Hide();
            else
            {
                // This shows the live playback status, not a stored config flag.
                checkBoxPecEnable.Checked = (SELMENEX.Mount.PecStatus == Mount.PecStatus.Enabled);
            }


            // Custom 9
            if (!info.HasCustomRate9)
                tableLayoutPanelCustomRate9.Hide();
            else
            {
                // Changing Checked here fires checkBoxEnableCustomRate9_CheckedChanged, which
                // enables the value field to match.
                checkBoxEnableCustomRate9.Checked = config.CustomRate9Enabled;
                // When the custom rate is off, the control keeps its designer default and is left
                // disabled.
                if (config.CustomRate9Enabled)
                    numericUpDownRate9Value.Value = (decimal)config.CustomRate9;
            }


            // Slew Limits
            if (!info.HasRaLimits)
                tableLayoutPanelRaSlewlimits.Hide();
            else
            {
                // Changing Checked fires checkBoxEnableRaSlewlimits_CheckedChanged, which sets
                // both sliders' Enabled state.
                checkBoxEnableRaSlewlimits.Checked = config.RaSlewLimitEnabled;

                // The east value is shown unchanged, apart from clamping. For example, a stored 60
                // shows as 40.
                _SetTrackBar(labeledSliderRaSLEast, config.RaSlewLimitNegative);

                // This is the inverse of the 180 - x mapping used on Accept. _SetTrackBar clamps
                // the result to the slider's -20..40 range.
                _SetTrackBar(labeledSliderRaSLWest, 180 - config.RaSlewLimitPositive);
            }


            // AGuide
            if (!info.HasAgPort)
                tableLayoutPanelAgRates.Hide();
            else
            {
                // This is the inverse of the rounded-up scaling on Accept. A stored 128 gives
                // 12800/256 = 50, and 50 is sent back as (12800+99)/100 = 128.
                labeledSliderAgRateRa.Value = (config.AutoGuiderRateRa) * 100 / 256;
                labeledSliderAgRateDec.Value = (config.AutoGuiderRateDec) * 100 / 256;
            }


            // CORDWRAP
            if (!info.HasCordwrap)
                tableLayoutPanelCordwrap.Hide();
            else
            {
                // When the mount has no cordwrap, both fields keep their initial values (false and
                // null).
                enableCordwrap = config.CordwrapEnabled;
                cordwrapPositionDeg = config.CordwrapPositionDeg;
            }


            // Backlash
            labeledSliderRaBL.Value = config.BacklashRa;
            labeledSliderDecBL.Value = config.BacklashDec;


            // Goto Approach
            comboBoxGotoApproachRa.SelectedItem = config.GotoApproachIsPosRa ? "Positive" : "Negative";
            comboBoxGotoApproachDec.SelectedItem = config.GotoApproachIsPosDec ? "Positive" : "Negative";


            // TRACKING

            if (SELMENEX.Mount.PointXP.MountType != MountTypes.Fork)
            {
                // The box is shown again here because a previous call may have hidden it.
                checkBoxRaDecTracking.Checked = SELMENEX.Mount.LatestStatus.RaDecTracking;
                checkBoxRaDecTracking.Show();
            }
            else
            {
                checkBoxRaDecTracking.Hide();
            }

            // Clear first so that pressing Reset again does not duplicate the entries. Items are
            // boxed enum values, so SelectedItem below matches the status rate by value.
            comboBoxTrackingRate.Items.Clear();
            // Enum.GetValues lists the values in ascending numeric order, which sets the combo
            // order.
            foreach (var value in Enum.GetValues(typeof(Mount.TrackingRateTypes)))
            {
                comboBoxTrackingRate.Items.Add(value);
            }
            // If the status rate is not among the items, nothing is selected. SelectedItem is then
            // null, and the cast on Accept would fail.
            comboBoxTrackingRate.SelectedItem = SELMENEX.Mount.LatestStatus.TrackingRate;

            //Meridian sweep
            if (SELMENEX.Mount.Info.MeridianSweepAngleDeg != 0)
            {
                // Changing Checked fires checkBoxEnableMeridianSweep_CheckedChanged_1, which
                // enables the mode combo and the angle field.
                checkBoxEnableMeridianSweep.Checked = SELMENEX.Settings.MountMeridianSweepMode != Mount.MeridianSweepModes.None;
                // None is left out of the combo because the checkbox expresses it. Clearing keeps
                // repeated resets from adding duplicates.
                comboBoxMeridianSweepMode.Items.Clear();
                foreach (var meridianSweepMode in Enum.GetValues(typeof(Mount.MeridianSweepModes)))
                {
                    if ((Mount.MeridianSweepModes)meridianSweepMode != Mount.MeridianSweepModes.None)
                    {
                        comboBoxMeridianSweepMode.Items.Add(meridianSweepMode.ToString());
                        if (SELMENEX.Settings.MountMeridianSweepMode.ToString() == meridianSweepMode.ToString())
                            comboBoxMeridianSweepMode.SelectedItem = meridianSweepMode.ToString();
                    }
                }
                // If the stored mode is None or unmatched, the first mode is selected. This keeps
                // SelectedItem non-null for Accept.
                if (comboBoxMeridianSweepMode.SelectedIndex < 0)
                    comboBoxMeridianSweepMode.SelectedIndex = 0;

                // Maximum is set before Value, because NumericUpDown rejects a Value above its
                // Maximum.
                numericUpDownMeridianSweepAngle.Maximum = SELMENEX.Mount.Info.MeridianSweepAngleDeg;
                // The stored angle must also lie within the control's Minimum and the new Maximum,
                // or the NumericUpDown assignment throws.
                numericUpDownMeridianSweepAngle.Value = SELMENEX.Settings.MountMeridianSweepAngleDeg;
            }
            else
            {
                tableLayoutPanelMeridianSweep.Hide();
            }

            // Altitude Slewlimits
            if (SELMENEX.Mount.PointXP.MountType == MountTypes.Gem)
            {
                // On a Gem the altitude checkbox stays unchecked, so Accept writes
                // SlewLimitAltitudeEnabled = false.
                tableLayoutPanelAltSlewLimits.Hide();
                // This early return skips the altitude-limit loading, so any section added later
                // must go above it.
                return;
            }

            // Checking fires checkBoxAltitudeSlewLimits_CheckedChanged, which enables both fields
            // and their labels.
            checkBoxAltitudeSlewLimits.Checked = SELMENEX.Settings.SlewLimitAltitudeEnabled;
            if (checkBoxAltitudeSlewLimits.Checked)
            {
                // Stored limits are repaired before display and written back to settings. The
                // lower limit must be in [-90, 90), otherwise it becomes 0. The upper limit must
                // be at most 90 and above the lower one, otherwise it becomes 90.
                if (SELMENEX.Settings.SlewLimitAltitudeLowDegs < -90 || SELMENEX.Settings.SlewLimitAltitudeLowDegs >= 90)
                    SELMENEX.Settings.SlewLimitAltitudeLowDegs = 0;
                // The upper check uses the already repaired lower value. For example, low 95 and
                // high 40 become low 0 and high 40, while low 50 and high 40 become low 50 and
                // high 90.
                if (SELMENEX.Settings.SlewLimitAltitudeHighDegs > 90 || SELMENEX.Settings.SlewLimitAltitudeHighDegs <= SELMENEX.Settings.SlewLimitAltitudeLowDegs)
                    SELMENEX.Settings.SlewLimitAltitudeHighDegs = 90;
                // The designer limits are 60 to 90 for the upper field and -90 to 30 for the lower
                // field. A repaired pair outside them, such as an upper of 45, still makes the
                // assignment throw.
                numericUpDownUpperSlewLimit.Value = SELMENEX.Settings.SlewLimitAltitudeHighDegs;
                numericUpDownLowerSlewLimit.Value = SELMENEX.Settings.SlewLimitAltitudeLowDegs;
            }
        }

        /// <summary>
        /// Clamps into the slider's range so that an out-of-range mount value shows as the nearest
        /// end.
        /// </summary>
        void _SetTrackBar(LabeledSlider bar, int value)
        {
            // Used for the RA slew-limit sliders, whose range is -20 to 40. For example, 180 - 120
            // = 60 shows as 40, and -35 shows as -20.
            if (value > bar.Maximum)
                bar.Value = bar.Maximum;
            else if (value < bar.Minimum)
                bar.Value = bar.Minimum;
            else
                bar.Value = value;
        }

        // for non LabeledSlider class tracksbars
        void _SetTrackBar(TrackBar bar, int value)
        {
            if (value > bar.Maximum)
                bar.Value = bar.Maximum;
            else if (value < bar.Minimum)
                bar.Value = bar.Minimum;
            else
                bar.Value = value;
        }

        private void checkBoxEnableMeridianSweep_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxMeridianSweepMode.Enabled = checkBoxEnableMeridianSweep.Checked;
            labelMeridianSweepMode.Enabled = numericUpDownMeridianSweepAngle.Enabled =
                labelMeridianSweepAngle.Enabled = checkBoxEnableMeridianSweep.Checked;
        }

        /// <summary>
        /// Also fired by _ResetDisplay when it loads the stored enabled flag.
        /// </summary>
        private void checkBoxAltitudeSlewLimits_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownLowerSlewLimit.Enabled = numericUpDownUpperSlewLimit.Enabled =
                labelLowerSlewLimit.Enabled = labelUpperSlewLimit.Enabled = checkBoxAltitudeSlewLimits.Checked;
        }

        /// <summary>
        /// The position is left null, so Accept reads the axis when Accept is pressed, not when
        /// this button is clicked.
        /// </summary>
        private void buttonSetCordwrap_Click(object sender, EventArgs e)
        {
            enableCordwrap = true;
            cordwrapPositionDeg = null;
        }

        /// <summary>
        /// The stored position is kept, but Accept sends 0 as the position whenever cordwrap is
        /// disabled.
        /// </summary>
        private void buttonDisableCordwrap_Click(object sender, EventArgs e)
        {
            enableCordwrap = false;
        }

        /// <summary>
        /// Wired to the RA slew-limit checkbox, so loading the stored flag in _ResetDisplay goes
        /// through here as well.
        /// </summary>
        private void checkBoxEnableRaSlewlimits_CheckedChanged(object sender, EventArgs e)
        {
            labeledSliderRaSLEast.Enabled = checkBoxEnableRaSlewlimits.Checked;
            labeledSliderRaSLWest.Enabled = checkBoxEnableRaSlewlimits.Checked;
        }

        /// <summary>
        /// Wired to the meridian sweep checkbox in InitializeComponent; it only toggles the mode
        /// combo and the angle field.
        /// </summary>
        private void checkBoxEnableMeridianSweep_CheckedChanged_1(object sender, EventArgs e)
        {
            comboBoxMeridianSweepMode.Enabled = checkBoxEnableMeridianSweep.Checked;
            numericUpDownMeridianSweepAngle.Enabled = checkBoxEnableMeridianSweep.Checked;
        }

        /// <summary>
        /// Releases the tooltip container, then lets the base Form dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended until the end. The order of the
        /// Controls.Add calls on flowLayoutPanel1 sets the top-down order of the sections, which
        /// _ResetDisplay hides by their TableLayoutPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.panelBacklash = new System.Windows.Forms.Panel();
            this.labeledSliderRaBL = new SYNORO.Controls.LabeledSlider();
            this.labeledSliderDecBL = new SYNORO.Controls.LabeledSlider();
            this.panelSlewLimits = new System.Windows.Forms.Panel();
            this.labeledSliderRaSLWest = new SYNORO.Controls.LabeledSlider();
            this.checkBoxEnableRaSlewlimits = new System.Windows.Forms.CheckBox();
            this.labeledSliderRaSLEast = new SYNORO.Controls.LabeledSlider();
            this.checkBoxPecEnable = new System.Windows.Forms.CheckBox();
            this.panelCustomRate9 = new System.Windows.Forms.Panel();
            this.numericUpDownRate9Value = new System.Windows.Forms.NumericUpDown();
            this.labelRateValue = new System.Windows.Forms.Label();
            this.checkBoxEnableCustomRate9 = new System.Windows.Forms.CheckBox();
            this.panelAutoGuiderRates = new System.Windows.Forms.Panel();
            this.labeledSliderAgRateDec = new SYNORO.Controls.LabeledSlider();
            this.labeledSliderAgRateRa = new SYNORO.Controls.LabeledSlider();
            this.panelPec = new System.Windows.Forms.Panel();
            this.toolTipCustomRate9 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSlewLimitEast = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSlewLimitWest = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipEnablePec = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipAgRateRa = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1AgRateDec = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBacklashRa = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBacklashDec = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipGotoAppDirRa = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipGotoAppDirDec = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipEnableCustomRate9 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelCustomRate9 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCustomRate9 = new System.Windows.Forms.Label();
            this.tableLayoutPanelBacklash = new System.Windows.Forms.TableLayoutPanel();
            this.labelBacklash = new System.Windows.Forms.Label();
            this.tableLayoutPanelRaSlewlimits = new System.Windows.Forms.TableLayoutPanel();
            this.labelSlewLimits = new System.Windows.Forms.Label();
            this.tableLayoutPanelCordwrap = new System.Windows.Forms.TableLayoutPanel();
            this.panelCordwrap = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDisableCordwrap = new System.Windows.Forms.Button();
            this.buttonSetCordwrap = new System.Windows.Forms.Button();
            this.labelCordwrap = new System.Windows.Forms.Label();
            this.tableLayoutPanelAltSlewLimits = new System.Windows.Forms.TableLayoutPanel();
            this.panelAltitudeSlewLimits = new System.Windows.Forms.Panel();
            this.labelUpperSlewLimit = new System.Windows.Forms.Label();
            this.numericUpDownLowerSlewLimit = new System.Windows.Forms.NumericUpDown();
            this.labelLowerSlewLimit = new System.Windows.Forms.Label();
            this.numericUpDownUpperSlewLimit = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAltitudeSlewLimits = new System.Windows.Forms.CheckBox();
            this.labelAltitudeSlewlimits = new System.Windows.Forms.Label();
            this.tableLayoutPanelAgRates = new System.Windows.Forms.TableLayoutPanel();
            this.labelAutoGuiderRates = new System.Windows.Forms.Label();
            this.tableLayoutPanelTracking = new System.Windows.Forms.TableLayoutPanel();
            this.panelTracking = new System.Windows.Forms.Panel();
            this.checkBoxRaDecTracking = new System.Windows.Forms.CheckBox();
            this.comboBoxTrackingRate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTracking = new System.Windows.Forms.Label();
            this.tableLayoutPanelPec = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelMeridianSweep = new System.Windows.Forms.TableLayoutPanel();
            this.panelMeridianSweep = new System.Windows.Forms.Panel();
            this.numericUpDownMeridianSweepAngle = new System.Windows.Forms.NumericUpDown();
            this.labelMeridianSweepAngle = new System.Windows.Forms.Label();
            this.checkBoxEnableMeridianSweep = new System.Windows.Forms.CheckBox();
            this.comboBoxMeridianSweepMode = new System.Windows.Forms.ComboBox();
            this.labelMeridianSweepMode = new System.Windows.Forms.Label();
            this.labelMeridianSweep = new System.Windows.Forms.Label();
            this.tableLayoutPanelGotAppDir = new System.Windows.Forms.TableLayoutPanel();
            this.panelGotoApproachDirection = new System.Windows.Forms.Panel();
            this.comboBoxGotoApproachDec = new System.Windows.Forms.ComboBox();
            this.comboBoxGotoApproachRa = new System.Windows.Forms.ComboBox();
            this.labelGotoApproachDec = new System.Windows.Forms.Label();
            this.labelGotoApproachRa = new System.Windows.Forms.Label();
            this.labelGotoApproachDirection = new System.Windows.Forms.Label();
            this.panelBacklash.SuspendLayout();
            this.panelSlewLimits.SuspendLayout();
            this.panelCustomRate9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRate9Value)).BeginInit();
            this.panelAutoGuiderRates.SuspendLayout();
            this.panelPec.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelCustomRate9.SuspendLayout();
            this.tableLayoutPanelBacklash.SuspendLayout();
            this.tableLayoutPanelRaSlewlimits.SuspendLayout();
            this.tableLayoutPanelCordwrap.SuspendLayout();
            this.panelCordwrap.SuspendLayout();
            this.tableLayoutPanelAltSlewLimits.SuspendLayout();
            this.panelAltitudeSlewLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerSlewLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperSlewLimit)).BeginInit();
            this.tableLayoutPanelAgRates.SuspendLayout();
            this.tableLayoutPanelTracking.SuspendLayout();
            this.panelTracking.SuspendLayout();
            this.tableLayoutPanelPec.SuspendLayout();
            this.tableLayoutPanelMeridianSweep.SuspendLayout();
            this.panelMeridianSweep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeridianSweepAngle)).BeginInit();
            this.tableLayoutPanelGotAppDir.SuspendLayout();
            this.panelGotoApproachDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.Location = new System.Drawing.Point(24, 10);
            this.buttonReset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(86, 25);
            this.buttonReset.TabIndex = 9;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAccept.Location = new System.Drawing.Point(419, 10);
            this.buttonAccept.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(86, 25);
            this.buttonAccept.TabIndex = 8;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonSendConfiguration_Click);
            // 
            // panelBacklash
            // 
            this.panelBacklash.Controls.Add(this.labeledSliderRaBL);
            this.panelBacklash.Controls.Add(this.labeledSliderDecBL);
            this.panelBacklash.Location = new System.Drawing.Point(141, 7);
            this.panelBacklash.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelBacklash.Name = "panelBacklash";
            this.panelBacklash.Size = new System.Drawing.Size(342, 86);
            this.panelBacklash.TabIndex = 10;
            // 
            // labeledSliderRaBL
            // 
            this.labeledSliderRaBL.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderRaBL.Label = "RA (0-99)";
            this.labeledSliderRaBL.Location = new System.Drawing.Point(7, 18);
            this.labeledSliderRaBL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderRaBL.Maximum = 99;
            this.labeledSliderRaBL.Minimum = 0;
            this.labeledSliderRaBL.Name = "labeledSliderRaBL";
            this.labeledSliderRaBL.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderRaBL.TabIndex = 20;
            this.labeledSliderRaBL.Value = 0;
            // 
            // labeledSliderDecBL
            // 
            this.labeledSliderDecBL.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderDecBL.Label = "DEC (0-99)";
            this.labeledSliderDecBL.Location = new System.Drawing.Point(188, 18);
            this.labeledSliderDecBL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderDecBL.Maximum = 99;
            this.labeledSliderDecBL.Minimum = 0;
            this.labeledSliderDecBL.Name = "labeledSliderDecBL";
            this.labeledSliderDecBL.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderDecBL.TabIndex = 21;
            this.labeledSliderDecBL.Value = 0;
            // 
            // panelSlewLimits
            // 
            this.panelSlewLimits.Controls.Add(this.labeledSliderRaSLWest);
            this.panelSlewLimits.Controls.Add(this.checkBoxEnableRaSlewlimits);
            this.panelSlewLimits.Controls.Add(this.labeledSliderRaSLEast);
            this.panelSlewLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSlewLimits.Location = new System.Drawing.Point(141, 7);
            this.panelSlewLimits.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelSlewLimits.Name = "panelSlewLimits";
            this.panelSlewLimits.Size = new System.Drawing.Size(342, 79);
            this.panelSlewLimits.TabIndex = 4;
            // 
            // labeledSliderRaSLWest
            // 
            this.labeledSliderRaSLWest.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderRaSLWest.Label = "West (deg)";
            this.labeledSliderRaSLWest.Location = new System.Drawing.Point(188, 26);
            this.labeledSliderRaSLWest.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderRaSLWest.Maximum = 40;
            this.labeledSliderRaSLWest.Minimum = -20;
            this.labeledSliderRaSLWest.Name = "labeledSliderRaSLWest";
            this.labeledSliderRaSLWest.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderRaSLWest.TabIndex = 14;
            this.labeledSliderRaSLWest.Value = 0;
            // 
            // checkBoxEnableRaSlewlimits
            // 
            this.checkBoxEnableRaSlewlimits.AutoSize = true;
            this.checkBoxEnableRaSlewlimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableRaSlewlimits.Location = new System.Drawing.Point(7, 5);
            this.checkBoxEnableRaSlewlimits.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxEnableRaSlewlimits.Name = "checkBoxEnableRaSlewlimits";
            this.checkBoxEnableRaSlewlimits.Size = new System.Drawing.Size(77, 21);
            this.checkBoxEnableRaSlewlimits.TabIndex = 6;
            this.checkBoxEnableRaSlewlimits.Text = "Enable";
            this.checkBoxEnableRaSlewlimits.UseVisualStyleBackColor = true;
            this.checkBoxEnableRaSlewlimits.CheckedChanged += new System.EventHandler(this.checkBoxEnableRaSlewlimits_CheckedChanged);
            // 
            // labeledSliderRaSLEast
            // 
            this.labeledSliderRaSLEast.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderRaSLEast.Label = "East (deg)";
            this.labeledSliderRaSLEast.Location = new System.Drawing.Point(7, 26);
            this.labeledSliderRaSLEast.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderRaSLEast.Maximum = 40;
            this.labeledSliderRaSLEast.Minimum = -20;
            this.labeledSliderRaSLEast.Name = "labeledSliderRaSLEast";
            this.labeledSliderRaSLEast.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderRaSLEast.TabIndex = 13;
            this.labeledSliderRaSLEast.Value = 0;
            // 
            // checkBoxPecEnable
            // 
            this.checkBoxPecEnable.AutoSize = true;
            this.checkBoxPecEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPecEnable.Location = new System.Drawing.Point(7, 11);
            this.checkBoxPecEnable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxPecEnable.Name = "checkBoxPecEnable";
            this.checkBoxPecEnable.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBoxPecEnable.Size = new System.Drawing.Size(176, 33);
            this.checkBoxPecEnable.TabIndex = 5;
            this.checkBoxPecEnable.Text = "Enable PEC playback";
            this.checkBoxPecEnable.UseVisualStyleBackColor = true;
            // 
            // panelCustomRate9
            // 
            this.panelCustomRate9.BackColor = System.Drawing.Color.Transparent;
            this.panelCustomRate9.Controls.Add(this.numericUpDownRate9Value);
            this.panelCustomRate9.Controls.Add(this.labelRateValue);
            this.panelCustomRate9.Controls.Add(this.checkBoxEnableCustomRate9);
            this.panelCustomRate9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomRate9.Location = new System.Drawing.Point(141, 7);
            this.panelCustomRate9.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelCustomRate9.Name = "panelCustomRate9";
            this.panelCustomRate9.Size = new System.Drawing.Size(342, 62);
            this.panelCustomRate9.TabIndex = 0;
            // 
            // numericUpDownRate9Value
            // 
            this.numericUpDownRate9Value.DecimalPlaces = 1;
            this.numericUpDownRate9Value.Enabled = false;
            this.numericUpDownRate9Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownRate9Value.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRate9Value.Location = new System.Drawing.Point(243, 23);
            this.numericUpDownRate9Value.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.numericUpDownRate9Value.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numericUpDownRate9Value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRate9Value.Name = "numericUpDownRate9Value";
            this.numericUpDownRate9Value.Size = new System.Drawing.Size(80, 23);
            this.numericUpDownRate9Value.TabIndex = 5;
            this.numericUpDownRate9Value.Value = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            // 
            // labelRateValue
            // 
            this.labelRateValue.AutoSize = true;
            this.labelRateValue.Enabled = false;
            this.labelRateValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRateValue.Location = new System.Drawing.Point(130, 24);
            this.labelRateValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRateValue.Name = "labelRateValue";
            this.labelRateValue.Size = new System.Drawing.Size(106, 17);
            this.labelRateValue.TabIndex = 4;
            this.labelRateValue.Text = "Rate (deg/sec):";
            // 
            // checkBoxEnableCustomRate9
            // 
            this.checkBoxEnableCustomRate9.AutoSize = true;
            this.checkBoxEnableCustomRate9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableCustomRate9.Location = new System.Drawing.Point(13, 23);
            this.checkBoxEnableCustomRate9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxEnableCustomRate9.Name = "checkBoxEnableCustomRate9";
            this.checkBoxEnableCustomRate9.Size = new System.Drawing.Size(71, 21);
            this.checkBoxEnableCustomRate9.TabIndex = 1;
            this.checkBoxEnableCustomRate9.Text = "Enable";
            this.checkBoxEnableCustomRate9.UseVisualStyleBackColor = true;
            this.checkBoxEnableCustomRate9.CheckedChanged += new System.EventHandler(this.checkBoxEnableCustomRate9_CheckedChanged);
            // 
            // panelAutoGuiderRates
            // 
            this.panelAutoGuiderRates.Controls.Add(this.labeledSliderAgRateDec);
            this.panelAutoGuiderRates.Controls.Add(this.labeledSliderAgRateRa);
            this.panelAutoGuiderRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAutoGuiderRates.Location = new System.Drawing.Point(141, 7);
            this.panelAutoGuiderRates.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelAutoGuiderRates.Name = "panelAutoGuiderRates";
            this.panelAutoGuiderRates.Size = new System.Drawing.Size(342, 81);
            this.panelAutoGuiderRates.TabIndex = 9;
            // 
            // labeledSliderAgRateDec
            // 
            this.labeledSliderAgRateDec.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderAgRateDec.Label = "DEC (0-99)";
            this.labeledSliderAgRateDec.Location = new System.Drawing.Point(188, 11);
            this.labeledSliderAgRateDec.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderAgRateDec.Maximum = 99;
            this.labeledSliderAgRateDec.Minimum = 0;
            this.labeledSliderAgRateDec.Name = "labeledSliderAgRateDec";
            this.labeledSliderAgRateDec.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderAgRateDec.TabIndex = 9;
            this.labeledSliderAgRateDec.Value = 99;
            // 
            // labeledSliderAgRateRa
            // 
            this.labeledSliderAgRateRa.Font = new System.Drawing.Font("Verdana", 8F);
            this.labeledSliderAgRateRa.Label = "RA (0-99)";
            this.labeledSliderAgRateRa.Location = new System.Drawing.Point(7, 11);
            this.labeledSliderAgRateRa.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labeledSliderAgRateRa.Maximum = 99;
            this.labeledSliderAgRateRa.Minimum = 0;
            this.labeledSliderAgRateRa.Name = "labeledSliderAgRateRa";
            this.labeledSliderAgRateRa.Size = new System.Drawing.Size(147, 49);
            this.labeledSliderAgRateRa.TabIndex = 8;
            this.labeledSliderAgRateRa.Value = 99;
            // 
            // panelPec
            // 
            this.panelPec.Controls.Add(this.checkBoxPecEnable);
            this.panelPec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPec.Location = new System.Drawing.Point(141, 7);
            this.panelPec.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelPec.Name = "panelPec";
            this.panelPec.Size = new System.Drawing.Size(342, 51);
            this.panelPec.TabIndex = 13;
            // 
            // toolTipCustomRate9
            // 
            this.toolTipCustomRate9.AutoPopDelay = 10000;
            this.toolTipCustomRate9.InitialDelay = 500;
            this.toolTipCustomRate9.IsBalloon = true;
            this.toolTipCustomRate9.ReshowDelay = 100;
            this.toolTipCustomRate9.ShowAlways = true;
            this.toolTipCustomRate9.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipCustomRate9.ToolTipTitle = "Information:";
            // 
            // toolTipSlewLimitEast
            // 
            this.toolTipSlewLimitEast.AutoPopDelay = 10000;
            this.toolTipSlewLimitEast.InitialDelay = 500;
            this.toolTipSlewLimitEast.ReshowDelay = 100;
            this.toolTipSlewLimitEast.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipSlewLimitEast.ToolTipTitle = "Information:";
            // 
            // toolTipSlewLimitWest
            // 
            this.toolTipSlewLimitWest.AutoPopDelay = 10000;
            this.toolTipSlewLimitWest.InitialDelay = 500;
            this.toolTipSlewLimitWest.ReshowDelay = 100;
            this.toolTipSlewLimitWest.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipSlewLimitWest.ToolTipTitle = "Information:";
            // 
            // toolTipEnablePec
            // 
            this.toolTipEnablePec.AutoPopDelay = 10000;
            this.toolTipEnablePec.InitialDelay = 500;
            this.toolTipEnablePec.ReshowDelay = 100;
            this.toolTipEnablePec.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipEnablePec.ToolTipTitle = "Information:";
            // 
            // toolTipAgRateRa
            // 
            this.toolTipAgRateRa.AutoPopDelay = 10000;
            this.toolTipAgRateRa.InitialDelay = 500;
            this.toolTipAgRateRa.ReshowDelay = 100;
            this.toolTipAgRateRa.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipAgRateRa.ToolTipTitle = "Information:";
            // 
            // toolTip1AgRateDec
            // 
            this.toolTip1AgRateDec.AutoPopDelay = 10000;
            this.toolTip1AgRateDec.InitialDelay = 500;
            this.toolTip1AgRateDec.ReshowDelay = 100;
            this.toolTip1AgRateDec.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1AgRateDec.ToolTipTitle = "Information:";
            // 
            // toolTipBacklashRa
            // 
            this.toolTipBacklashRa.AutoPopDelay = 10000;
            this.toolTipBacklashRa.InitialDelay = 500;
            this.toolTipBacklashRa.ReshowDelay = 100;
            this.toolTipBacklashRa.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipBacklashRa.ToolTipTitle = "Information:";
            // 
            // toolTipBacklashDec
            // 
            this.toolTipBacklashDec.AutoPopDelay = 10000;
            this.toolTipBacklashDec.InitialDelay = 500;
            this.toolTipBacklashDec.ReshowDelay = 100;
            this.toolTipBacklashDec.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipBacklashDec.ToolTipTitle = "Information:";
            // 
            // toolTipGotoAppDirRa
            // 
            this.toolTipGotoAppDirRa.AutoPopDelay = 10000;
            this.toolTipGotoAppDirRa.InitialDelay = 500;
            this.toolTipGotoAppDirRa.ReshowDelay = 100;
            this.toolTipGotoAppDirRa.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipGotoAppDirRa.ToolTipTitle = "Information:";
            // 
            // toolTipGotoAppDirDec
            // 
            this.toolTipGotoAppDirDec.AutoPopDelay = 10000;
            this.toolTipGotoAppDirDec.InitialDelay = 500;
            this.toolTipGotoAppDirDec.ReshowDelay = 100;
            this.toolTipGotoAppDirDec.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipGotoAppDirDec.ToolTipTitle = "Information:";
            // 
            // toolTipEnableCustomRate9
            // 
            this.toolTipEnableCustomRate9.AutoPopDelay = 10000;
            this.toolTipEnableCustomRate9.InitialDelay = 500;
            this.toolTipEnableCustomRate9.ReshowDelay = 100;
            this.toolTipEnableCustomRate9.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipEnableCustomRate9.ToolTipTitle = "Information:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(533, 491);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAccept);
            this.panelButtons.Controls.Add(this.buttonReset);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Location = new System.Drawing.Point(2, 446);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(529, 43);
            this.panelButtons.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelCustomRate9);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelBacklash);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelRaSlewlimits);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelCordwrap);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelAltSlewLimits);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelAgRates);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelTracking);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelPec);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelMeridianSweep);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanelGotAppDir);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(529, 440);
            this.flowLayoutPanel1.TabIndex = 14;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tableLayoutPanelCustomRate9
            // 
            this.tableLayoutPanelCustomRate9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCustomRate9.ColumnCount = 2;
            this.tableLayoutPanelCustomRate9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelCustomRate9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelCustomRate9.Controls.Add(this.labelCustomRate9, 0, 0);
            this.tableLayoutPanelCustomRate9.Controls.Add(this.panelCustomRate9, 1, 0);
            this.tableLayoutPanelCustomRate9.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanelCustomRate9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelCustomRate9.Name = "tableLayoutPanelCustomRate9";
            this.tableLayoutPanelCustomRate9.RowCount = 1;
            this.tableLayoutPanelCustomRate9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCustomRate9.Size = new System.Drawing.Size(491, 76);
            this.tableLayoutPanelCustomRate9.TabIndex = 15;
            // 
            // labelCustomRate9
            // 
            this.labelCustomRate9.AutoSize = true;
            this.labelCustomRate9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCustomRate9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCustomRate9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelCustomRate9.Location = new System.Drawing.Point(1, 1);
            this.labelCustomRate9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelCustomRate9.Name = "labelCustomRate9";
            this.labelCustomRate9.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelCustomRate9.Size = new System.Drawing.Size(132, 74);
            this.labelCustomRate9.TabIndex = 4;
            this.labelCustomRate9.Text = "Custom Rate 9";
            this.labelCustomRate9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelBacklash
            // 
            this.tableLayoutPanelBacklash.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelBacklash.ColumnCount = 2;
            this.tableLayoutPanelBacklash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelBacklash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelBacklash.Controls.Add(this.labelBacklash, 0, 0);
            this.tableLayoutPanelBacklash.Controls.Add(this.panelBacklash, 1, 0);
            this.tableLayoutPanelBacklash.Location = new System.Drawing.Point(2, 82);
            this.tableLayoutPanelBacklash.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelBacklash.Name = "tableLayoutPanelBacklash";
            this.tableLayoutPanelBacklash.RowCount = 1;
            this.tableLayoutPanelBacklash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBacklash.Size = new System.Drawing.Size(491, 100);
            this.tableLayoutPanelBacklash.TabIndex = 19;
            // 
            // labelBacklash
            // 
            this.labelBacklash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBacklash.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBacklash.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelBacklash.Location = new System.Drawing.Point(1, 1);
            this.labelBacklash.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelBacklash.Name = "labelBacklash";
            this.labelBacklash.Size = new System.Drawing.Size(132, 98);
            this.labelBacklash.TabIndex = 11;
            this.labelBacklash.Text = "Backlash";
            this.labelBacklash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelRaSlewlimits
            // 
            this.tableLayoutPanelRaSlewlimits.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelRaSlewlimits.ColumnCount = 2;
            this.tableLayoutPanelRaSlewlimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelRaSlewlimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelRaSlewlimits.Controls.Add(this.labelSlewLimits, 0, 0);
            this.tableLayoutPanelRaSlewlimits.Controls.Add(this.panelSlewLimits, 1, 0);
            this.tableLayoutPanelRaSlewlimits.Location = new System.Drawing.Point(2, 186);
            this.tableLayoutPanelRaSlewlimits.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelRaSlewlimits.Name = "tableLayoutPanelRaSlewlimits";
            this.tableLayoutPanelRaSlewlimits.RowCount = 1;
            this.tableLayoutPanelRaSlewlimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRaSlewlimits.Size = new System.Drawing.Size(491, 93);
            this.tableLayoutPanelRaSlewlimits.TabIndex = 17;
            // 
            // labelSlewLimits
            // 
            this.labelSlewLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSlewLimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSlewLimits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelSlewLimits.Location = new System.Drawing.Point(1, 1);
            this.labelSlewLimits.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelSlewLimits.Name = "labelSlewLimits";
            this.labelSlewLimits.Size = new System.Drawing.Size(132, 91);
            this.labelSlewLimits.TabIndex = 4;
            this.labelSlewLimits.Text = "RA Slewlimits";
            this.labelSlewLimits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelCordwrap
            // 
            this.tableLayoutPanelCordwrap.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCordwrap.ColumnCount = 2;
            this.tableLayoutPanelCordwrap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelCordwrap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelCordwrap.Controls.Add(this.panelCordwrap, 0, 0);
            this.tableLayoutPanelCordwrap.Controls.Add(this.labelCordwrap, 0, 0);
            this.tableLayoutPanelCordwrap.Location = new System.Drawing.Point(2, 283);
            this.tableLayoutPanelCordwrap.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelCordwrap.Name = "tableLayoutPanelCordwrap";
            this.tableLayoutPanelCordwrap.RowCount = 1;
            this.tableLayoutPanelCordwrap.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCordwrap.Size = new System.Drawing.Size(491, 105);
            this.tableLayoutPanelCordwrap.TabIndex = 16;
            // 
            // panelCordwrap
            // 
            this.panelCordwrap.Controls.Add(this.label1);
            this.panelCordwrap.Controls.Add(this.buttonDisableCordwrap);
            this.panelCordwrap.Controls.Add(this.buttonSetCordwrap);
            this.panelCordwrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCordwrap.Location = new System.Drawing.Point(141, 7);
            this.panelCordwrap.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelCordwrap.Name = "panelCordwrap";
            this.panelCordwrap.Size = new System.Drawing.Size(342, 91);
            this.panelCordwrap.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "Enabling cordwrap sets the cordwrap position to 180deg in azimuth from the curren" +
    "t mount position";
            // 
            // buttonDisableCordwrap
            // 
            this.buttonDisableCordwrap.Location = new System.Drawing.Point(184, 6);
            this.buttonDisableCordwrap.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonDisableCordwrap.Name = "buttonDisableCordwrap";
            this.buttonDisableCordwrap.Size = new System.Drawing.Size(151, 28);
            this.buttonDisableCordwrap.TabIndex = 1;
            this.buttonDisableCordwrap.Text = "Disable Cordwrap";
            this.buttonDisableCordwrap.UseVisualStyleBackColor = true;
            this.buttonDisableCordwrap.Click += new System.EventHandler(this.buttonDisableCordwrap_Click);
            // 
            // buttonSetCordwrap
            // 
            this.buttonSetCordwrap.Location = new System.Drawing.Point(10, 6);
            this.buttonSetCordwrap.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonSetCordwrap.Name = "buttonSetCordwrap";
            this.buttonSetCordwrap.Size = new System.Drawing.Size(151, 28);
            this.buttonSetCordwrap.TabIndex = 0;
            this.buttonSetCordwrap.Text = "Enable Cordwrap Here";
            this.buttonSetCordwrap.UseVisualStyleBackColor = true;
            this.buttonSetCordwrap.Click += new System.EventHandler(this.buttonSetCordwrap_Click);
            // 
            // labelCordwrap
            // 
            this.labelCordwrap.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCordwrap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelCordwrap.Location = new System.Drawing.Point(1, 1);
            this.labelCordwrap.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelCordwrap.Name = "labelCordwrap";
            this.labelCordwrap.Size = new System.Drawing.Size(132, 103);
            this.labelCordwrap.TabIndex = 23;
            this.labelCordwrap.Text = "Cordwrap";
            this.labelCordwrap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelAltSlewLimits
            // 
            this.tableLayoutPanelAltSlewLimits.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAltSlewLimits.ColumnCount = 2;
            this.tableLayoutPanelAltSlewLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelAltSlewLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelAltSlewLimits.Controls.Add(this.panelAltitudeSlewLimits, 0, 0);
            this.tableLayoutPanelAltSlewLimits.Controls.Add(this.labelAltitudeSlewlimits, 0, 0);
            this.tableLayoutPanelAltSlewLimits.Location = new System.Drawing.Point(2, 392);
            this.tableLayoutPanelAltSlewLimits.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelAltSlewLimits.Name = "tableLayoutPanelAltSlewLimits";
            this.tableLayoutPanelAltSlewLimits.RowCount = 1;
            this.tableLayoutPanelAltSlewLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAltSlewLimits.Size = new System.Drawing.Size(491, 82);
            this.tableLayoutPanelAltSlewLimits.TabIndex = 21;
            // 
            // panelAltitudeSlewLimits
            // 
            this.panelAltitudeSlewLimits.Controls.Add(this.labelUpperSlewLimit);
            this.panelAltitudeSlewLimits.Controls.Add(this.numericUpDownLowerSlewLimit);
            this.panelAltitudeSlewLimits.Controls.Add(this.labelLowerSlewLimit);
            this.panelAltitudeSlewLimits.Controls.Add(this.numericUpDownUpperSlewLimit);
            this.panelAltitudeSlewLimits.Controls.Add(this.checkBoxAltitudeSlewLimits);
            this.panelAltitudeSlewLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAltitudeSlewLimits.Location = new System.Drawing.Point(141, 7);
            this.panelAltitudeSlewLimits.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelAltitudeSlewLimits.Name = "panelAltitudeSlewLimits";
            this.panelAltitudeSlewLimits.Size = new System.Drawing.Size(342, 68);
            this.panelAltitudeSlewLimits.TabIndex = 22;
            // 
            // labelUpperSlewLimit
            // 
            this.labelUpperSlewLimit.AutoSize = true;
            this.labelUpperSlewLimit.Enabled = false;
            this.labelUpperSlewLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpperSlewLimit.Location = new System.Drawing.Point(181, 42);
            this.labelUpperSlewLimit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpperSlewLimit.Name = "labelUpperSlewLimit";
            this.labelUpperSlewLimit.Size = new System.Drawing.Size(89, 17);
            this.labelUpperSlewLimit.TabIndex = 11;
            this.labelUpperSlewLimit.Text = "Upper (deg):";
            // 
            // numericUpDownLowerSlewLimit
            // 
            this.numericUpDownLowerSlewLimit.Enabled = false;
            this.numericUpDownLowerSlewLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownLowerSlewLimit.Location = new System.Drawing.Point(100, 40);
            this.numericUpDownLowerSlewLimit.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.numericUpDownLowerSlewLimit.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownLowerSlewLimit.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownLowerSlewLimit.Name = "numericUpDownLowerSlewLimit";
            this.numericUpDownLowerSlewLimit.Size = new System.Drawing.Size(61, 23);
            this.numericUpDownLowerSlewLimit.TabIndex = 10;
            // 
            // labelLowerSlewLimit
            // 
            this.labelLowerSlewLimit.AutoSize = true;
            this.labelLowerSlewLimit.Enabled = false;
            this.labelLowerSlewLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLowerSlewLimit.Location = new System.Drawing.Point(7, 40);
            this.labelLowerSlewLimit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLowerSlewLimit.Name = "labelLowerSlewLimit";
            this.labelLowerSlewLimit.Size = new System.Drawing.Size(88, 17);
            this.labelLowerSlewLimit.TabIndex = 9;
            this.labelLowerSlewLimit.Text = "Lower (deg):";
            // 
            // numericUpDownUpperSlewLimit
            // 
            this.numericUpDownUpperSlewLimit.Enabled = false;
            this.numericUpDownUpperSlewLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownUpperSlewLimit.Location = new System.Drawing.Point(271, 42);
            this.numericUpDownUpperSlewLimit.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.numericUpDownUpperSlewLimit.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownUpperSlewLimit.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownUpperSlewLimit.Name = "numericUpDownUpperSlewLimit";
            this.numericUpDownUpperSlewLimit.Size = new System.Drawing.Size(61, 23);
            this.numericUpDownUpperSlewLimit.TabIndex = 8;
            this.numericUpDownUpperSlewLimit.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // checkBoxAltitudeSlewLimits
            // 
            this.checkBoxAltitudeSlewLimits.AutoSize = true;
            this.checkBoxAltitudeSlewLimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAltitudeSlewLimits.Location = new System.Drawing.Point(7, 9);
            this.checkBoxAltitudeSlewLimits.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxAltitudeSlewLimits.Name = "checkBoxAltitudeSlewLimits";
            this.checkBoxAltitudeSlewLimits.Size = new System.Drawing.Size(71, 21);
            this.checkBoxAltitudeSlewLimits.TabIndex = 6;
            this.checkBoxAltitudeSlewLimits.Text = "Enable";
            this.checkBoxAltitudeSlewLimits.UseVisualStyleBackColor = true;
            this.checkBoxAltitudeSlewLimits.CheckedChanged += new System.EventHandler(this.checkBoxAltitudeSlewLimits_CheckedChanged);
            // 
            // labelAltitudeSlewlimits
            // 
            this.labelAltitudeSlewlimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAltitudeSlewlimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAltitudeSlewlimits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelAltitudeSlewlimits.Location = new System.Drawing.Point(1, 1);
            this.labelAltitudeSlewlimits.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelAltitudeSlewlimits.Name = "labelAltitudeSlewlimits";
            this.labelAltitudeSlewlimits.Size = new System.Drawing.Size(132, 80);
            this.labelAltitudeSlewlimits.TabIndex = 21;
            this.labelAltitudeSlewlimits.Text = "Altitude Slewlimits";
            this.labelAltitudeSlewlimits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelAgRates
            // 
            this.tableLayoutPanelAgRates.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelAgRates.ColumnCount = 2;
            this.tableLayoutPanelAgRates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelAgRates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelAgRates.Controls.Add(this.labelAutoGuiderRates, 0, 0);
            this.tableLayoutPanelAgRates.Controls.Add(this.panelAutoGuiderRates, 1, 0);
            this.tableLayoutPanelAgRates.Location = new System.Drawing.Point(2, 478);
            this.tableLayoutPanelAgRates.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelAgRates.Name = "tableLayoutPanelAgRates";
            this.tableLayoutPanelAgRates.RowCount = 1;
            this.tableLayoutPanelAgRates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAgRates.Size = new System.Drawing.Size(491, 95);
            this.tableLayoutPanelAgRates.TabIndex = 19;
            // 
            // labelAutoGuiderRates
            // 
            this.labelAutoGuiderRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAutoGuiderRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAutoGuiderRates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelAutoGuiderRates.Location = new System.Drawing.Point(1, 1);
            this.labelAutoGuiderRates.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelAutoGuiderRates.Name = "labelAutoGuiderRates";
            this.labelAutoGuiderRates.Size = new System.Drawing.Size(132, 93);
            this.labelAutoGuiderRates.TabIndex = 7;
            this.labelAutoGuiderRates.Text = "AutoGuider Rates";
            this.labelAutoGuiderRates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelTracking
            // 
            this.tableLayoutPanelTracking.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelTracking.ColumnCount = 2;
            this.tableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelTracking.Controls.Add(this.panelTracking, 0, 0);
            this.tableLayoutPanelTracking.Controls.Add(this.labelTracking, 0, 0);
            this.tableLayoutPanelTracking.Location = new System.Drawing.Point(2, 577);
            this.tableLayoutPanelTracking.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelTracking.Name = "tableLayoutPanelTracking";
            this.tableLayoutPanelTracking.RowCount = 1;
            this.tableLayoutPanelTracking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTracking.Size = new System.Drawing.Size(491, 65);
            this.tableLayoutPanelTracking.TabIndex = 22;
            // 
            // panelTracking
            // 
            this.panelTracking.Controls.Add(this.checkBoxRaDecTracking);
            this.panelTracking.Controls.Add(this.comboBoxTrackingRate);
            this.panelTracking.Controls.Add(this.label6);
            this.panelTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTracking.Location = new System.Drawing.Point(141, 7);
            this.panelTracking.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelTracking.Name = "panelTracking";
            this.panelTracking.Size = new System.Drawing.Size(342, 51);
            this.panelTracking.TabIndex = 18;
            // 
            // checkBoxRaDecTracking
            // 
            this.checkBoxRaDecTracking.AutoSize = true;
            this.checkBoxRaDecTracking.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRaDecTracking.Location = new System.Drawing.Point(194, 18);
            this.checkBoxRaDecTracking.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxRaDecTracking.Name = "checkBoxRaDecTracking";
            this.checkBoxRaDecTracking.Size = new System.Drawing.Size(145, 21);
            this.checkBoxRaDecTracking.TabIndex = 6;
            this.checkBoxRaDecTracking.Text = "Ra + Dec Tracking";
            this.checkBoxRaDecTracking.UseVisualStyleBackColor = true;
            // 
            // comboBoxTrackingRate
            // 
            this.comboBoxTrackingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrackingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTrackingRate.FormattingEnabled = true;
            this.comboBoxTrackingRate.Location = new System.Drawing.Point(59, 15);
            this.comboBoxTrackingRate.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.comboBoxTrackingRate.Name = "comboBoxTrackingRate";
            this.comboBoxTrackingRate.Size = new System.Drawing.Size(103, 24);
            this.comboBoxTrackingRate.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 17);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "Rate:";
            // 
            // labelTracking
            // 
            this.labelTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTracking.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTracking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelTracking.Location = new System.Drawing.Point(1, 1);
            this.labelTracking.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelTracking.Name = "labelTracking";
            this.labelTracking.Size = new System.Drawing.Size(132, 63);
            this.labelTracking.TabIndex = 17;
            this.labelTracking.Text = "Tracking";
            this.labelTracking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelPec
            // 
            this.tableLayoutPanelPec.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelPec.ColumnCount = 2;
            this.tableLayoutPanelPec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelPec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelPec.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanelPec.Controls.Add(this.panelPec, 1, 0);
            this.tableLayoutPanelPec.Location = new System.Drawing.Point(2, 646);
            this.tableLayoutPanelPec.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelPec.Name = "tableLayoutPanelPec";
            this.tableLayoutPanelPec.RowCount = 1;
            this.tableLayoutPanelPec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPec.Size = new System.Drawing.Size(491, 65);
            this.tableLayoutPanelPec.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 63);
            this.label2.TabIndex = 24;
            this.label2.Text = "PEC";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelMeridianSweep
            // 
            this.tableLayoutPanelMeridianSweep.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelMeridianSweep.ColumnCount = 2;
            this.tableLayoutPanelMeridianSweep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelMeridianSweep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelMeridianSweep.Controls.Add(this.panelMeridianSweep, 0, 0);
            this.tableLayoutPanelMeridianSweep.Controls.Add(this.labelMeridianSweep, 0, 0);
            this.tableLayoutPanelMeridianSweep.Location = new System.Drawing.Point(2, 715);
            this.tableLayoutPanelMeridianSweep.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelMeridianSweep.Name = "tableLayoutPanelMeridianSweep";
            this.tableLayoutPanelMeridianSweep.RowCount = 1;
            this.tableLayoutPanelMeridianSweep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeridianSweep.Size = new System.Drawing.Size(491, 84);
            this.tableLayoutPanelMeridianSweep.TabIndex = 19;
            // 
            // panelMeridianSweep
            // 
            this.panelMeridianSweep.Controls.Add(this.numericUpDownMeridianSweepAngle);
            this.panelMeridianSweep.Controls.Add(this.labelMeridianSweepAngle);
            this.panelMeridianSweep.Controls.Add(this.checkBoxEnableMeridianSweep);
            this.panelMeridianSweep.Controls.Add(this.comboBoxMeridianSweepMode);
            this.panelMeridianSweep.Controls.Add(this.labelMeridianSweepMode);
            this.panelMeridianSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeridianSweep.Location = new System.Drawing.Point(141, 7);
            this.panelMeridianSweep.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelMeridianSweep.Name = "panelMeridianSweep";
            this.panelMeridianSweep.Size = new System.Drawing.Size(342, 70);
            this.panelMeridianSweep.TabIndex = 20;
            // 
            // numericUpDownMeridianSweepAngle
            // 
            this.numericUpDownMeridianSweepAngle.Enabled = false;
            this.numericUpDownMeridianSweepAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownMeridianSweepAngle.Location = new System.Drawing.Point(271, 39);
            this.numericUpDownMeridianSweepAngle.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.numericUpDownMeridianSweepAngle.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.numericUpDownMeridianSweepAngle.Name = "numericUpDownMeridianSweepAngle";
            this.numericUpDownMeridianSweepAngle.Size = new System.Drawing.Size(64, 23);
            this.numericUpDownMeridianSweepAngle.TabIndex = 8;
            // 
            // labelMeridianSweepAngle
            // 
            this.labelMeridianSweepAngle.AutoSize = true;
            this.labelMeridianSweepAngle.Enabled = false;
            this.labelMeridianSweepAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeridianSweepAngle.Location = new System.Drawing.Point(181, 40);
            this.labelMeridianSweepAngle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMeridianSweepAngle.Name = "labelMeridianSweepAngle";
            this.labelMeridianSweepAngle.Size = new System.Drawing.Size(86, 17);
            this.labelMeridianSweepAngle.TabIndex = 7;
            this.labelMeridianSweepAngle.Text = "Angle (deg):";
            // 
            // checkBoxEnableMeridianSweep
            // 
            this.checkBoxEnableMeridianSweep.AutoSize = true;
            this.checkBoxEnableMeridianSweep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableMeridianSweep.Location = new System.Drawing.Point(10, 9);
            this.checkBoxEnableMeridianSweep.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxEnableMeridianSweep.Name = "checkBoxEnableMeridianSweep";
            this.checkBoxEnableMeridianSweep.Size = new System.Drawing.Size(71, 21);
            this.checkBoxEnableMeridianSweep.TabIndex = 6;
            this.checkBoxEnableMeridianSweep.Text = "Enable";
            this.checkBoxEnableMeridianSweep.UseVisualStyleBackColor = true;
            this.checkBoxEnableMeridianSweep.CheckedChanged += new System.EventHandler(this.checkBoxEnableMeridianSweep_CheckedChanged_1);
            // 
            // comboBoxMeridianSweepMode
            // 
            this.comboBoxMeridianSweepMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeridianSweepMode.Enabled = false;
            this.comboBoxMeridianSweepMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMeridianSweepMode.FormattingEnabled = true;
            this.comboBoxMeridianSweepMode.Location = new System.Drawing.Point(63, 38);
            this.comboBoxMeridianSweepMode.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.comboBoxMeridianSweepMode.Name = "comboBoxMeridianSweepMode";
            this.comboBoxMeridianSweepMode.Size = new System.Drawing.Size(103, 24);
            this.comboBoxMeridianSweepMode.TabIndex = 5;
            // 
            // labelMeridianSweepMode
            // 
            this.labelMeridianSweepMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeridianSweepMode.AutoSize = true;
            this.labelMeridianSweepMode.Enabled = false;
            this.labelMeridianSweepMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeridianSweepMode.Location = new System.Drawing.Point(8, 40);
            this.labelMeridianSweepMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMeridianSweepMode.Name = "labelMeridianSweepMode";
            this.labelMeridianSweepMode.Size = new System.Drawing.Size(47, 17);
            this.labelMeridianSweepMode.TabIndex = 4;
            this.labelMeridianSweepMode.Text = "Mode:";
            // 
            // labelMeridianSweep
            // 
            this.labelMeridianSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMeridianSweep.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeridianSweep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelMeridianSweep.Location = new System.Drawing.Point(1, 1);
            this.labelMeridianSweep.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelMeridianSweep.Name = "labelMeridianSweep";
            this.labelMeridianSweep.Size = new System.Drawing.Size(132, 82);
            this.labelMeridianSweep.TabIndex = 19;
            this.labelMeridianSweep.Text = "Meridian Sweep";
            this.labelMeridianSweep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelGotAppDir
            // 
            this.tableLayoutPanelGotAppDir.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelGotAppDir.ColumnCount = 2;
            this.tableLayoutPanelGotAppDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13704F));
            this.tableLayoutPanelGotAppDir.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.86296F));
            this.tableLayoutPanelGotAppDir.Controls.Add(this.panelGotoApproachDirection, 0, 0);
            this.tableLayoutPanelGotAppDir.Controls.Add(this.labelGotoApproachDirection, 0, 0);
            this.tableLayoutPanelGotAppDir.Location = new System.Drawing.Point(2, 803);
            this.tableLayoutPanelGotAppDir.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelGotAppDir.Name = "tableLayoutPanelGotAppDir";
            this.tableLayoutPanelGotAppDir.RowCount = 1;
            this.tableLayoutPanelGotAppDir.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelGotAppDir.Size = new System.Drawing.Size(491, 65);
            this.tableLayoutPanelGotAppDir.TabIndex = 20;
            // 
            // panelGotoApproachDirection
            // 
            this.panelGotoApproachDirection.Controls.Add(this.comboBoxGotoApproachDec);
            this.panelGotoApproachDirection.Controls.Add(this.comboBoxGotoApproachRa);
            this.panelGotoApproachDirection.Controls.Add(this.labelGotoApproachDec);
            this.panelGotoApproachDirection.Controls.Add(this.labelGotoApproachRa);
            this.panelGotoApproachDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGotoApproachDirection.Location = new System.Drawing.Point(141, 7);
            this.panelGotoApproachDirection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelGotoApproachDirection.Name = "panelGotoApproachDirection";
            this.panelGotoApproachDirection.Size = new System.Drawing.Size(342, 51);
            this.panelGotoApproachDirection.TabIndex = 13;
            // 
            // comboBoxGotoApproachDec
            // 
            this.comboBoxGotoApproachDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxGotoApproachDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGotoApproachDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGotoApproachDec.FormattingEnabled = true;
            this.comboBoxGotoApproachDec.Items.AddRange(new object[] {
            "Positive",
            "Negative"});
            this.comboBoxGotoApproachDec.Location = new System.Drawing.Point(220, 13);
            this.comboBoxGotoApproachDec.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.comboBoxGotoApproachDec.Name = "comboBoxGotoApproachDec";
            this.comboBoxGotoApproachDec.Size = new System.Drawing.Size(103, 24);
            this.comboBoxGotoApproachDec.TabIndex = 10;
            // 
            // comboBoxGotoApproachRa
            // 
            this.comboBoxGotoApproachRa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGotoApproachRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGotoApproachRa.FormattingEnabled = true;
            this.comboBoxGotoApproachRa.Items.AddRange(new object[] {
            "Positive",
            "Negative"});
            this.comboBoxGotoApproachRa.Location = new System.Drawing.Point(43, 13);
            this.comboBoxGotoApproachRa.Margin = new System.Windows.Forms.Padding(13, 13, 13, 13);
            this.comboBoxGotoApproachRa.Name = "comboBoxGotoApproachRa";
            this.comboBoxGotoApproachRa.Size = new System.Drawing.Size(103, 24);
            this.comboBoxGotoApproachRa.TabIndex = 4;
            // 
            // labelGotoApproachDec
            // 
            this.labelGotoApproachDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGotoApproachDec.AutoSize = true;
            this.labelGotoApproachDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGotoApproachDec.Location = new System.Drawing.Point(176, 10);
            this.labelGotoApproachDec.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelGotoApproachDec.Name = "labelGotoApproachDec";
            this.labelGotoApproachDec.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelGotoApproachDec.Size = new System.Drawing.Size(40, 29);
            this.labelGotoApproachDec.TabIndex = 3;
            this.labelGotoApproachDec.Text = "DEC:";
            // 
            // labelGotoApproachRa
            // 
            this.labelGotoApproachRa.AutoSize = true;
            this.labelGotoApproachRa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGotoApproachRa.Location = new System.Drawing.Point(6, 10);
            this.labelGotoApproachRa.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.labelGotoApproachRa.Name = "labelGotoApproachRa";
            this.labelGotoApproachRa.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelGotoApproachRa.Size = new System.Drawing.Size(31, 29);
            this.labelGotoApproachRa.TabIndex = 1;
            this.labelGotoApproachRa.Text = "RA:";
            // 
            // labelGotoApproachDirection
            // 
            this.labelGotoApproachDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGotoApproachDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGotoApproachDirection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(150)))), ((int)(((byte)(216)))));
            this.labelGotoApproachDirection.Location = new System.Drawing.Point(1, 1);
            this.labelGotoApproachDirection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelGotoApproachDirection.Name = "labelGotoApproachDirection";
            this.labelGotoApproachDirection.Size = new System.Drawing.Size(132, 63);
            this.labelGotoApproachDirection.TabIndex = 12;
            this.labelGotoApproachDirection.Text = "Goto Approach Direction";
            this.labelGotoApproachDirection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MountConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 491);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "MountConfigurationForm";
            this.Text = "Mount Configuration";
            this.panelBacklash.ResumeLayout(false);
            this.panelSlewLimits.ResumeLayout(false);
            this.panelSlewLimits.PerformLayout();
            this.panelCustomRate9.ResumeLayout(false);
            this.panelCustomRate9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRate9Value)).EndInit();
            this.panelAutoGuiderRates.ResumeLayout(false);
            this.panelPec.ResumeLayout(false);
            this.panelPec.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelCustomRate9.ResumeLayout(false);
            this.tableLayoutPanelCustomRate9.PerformLayout();
            this.tableLayoutPanelBacklash.ResumeLayout(false);
            this.tableLayoutPanelRaSlewlimits.ResumeLayout(false);
            this.tableLayoutPanelCordwrap.ResumeLayout(false);
            this.panelCordwrap.ResumeLayout(false);
            this.tableLayoutPanelAltSlewLimits.ResumeLayout(false);
            this.panelAltitudeSlewLimits.ResumeLayout(false);
            this.panelAltitudeSlewLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowerSlewLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpperSlewLimit)).EndInit();
            this.tableLayoutPanelAgRates.ResumeLayout(false);
            this.tableLayoutPanelTracking.ResumeLayout(false);
            this.panelTracking.ResumeLayout(false);
            this.panelTracking.PerformLayout();
            this.tableLayoutPanelPec.ResumeLayout(false);
            this.tableLayoutPanelMeridianSweep.ResumeLayout(false);
            this.panelMeridianSweep.ResumeLayout(false);
            this.panelMeridianSweep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMeridianSweepAngle)).EndInit();
            this.tableLayoutPanelGotAppDir.ResumeLayout(false);
            this.panelGotoApproachDirection.ResumeLayout(false);
            this.panelGotoApproachDirection.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
