/*
 * The main window of the app. It is a partial Form that connects the designer's left menu bar, sky
 * chart, status readouts and alignment panels to the SELMENEX singleton. Two designer timers drive
 * it. timerRefresh fires every 250 ms; it polls the connection and mount status, fills the
 * readouts, keeps the chart's observer location and alignment markers current, and shows or hides
 * the alignment panel as MountAlignmentHelper starts and ends a run. timerFast fires every 25 ms;
 * it slides the left bar and pulses the connect label. Hovering a left-bar label builds a fresh
 * pop-up menu from _GetMenuItems, using the state at that moment. During an alignment the helper
 * drives the screen through the IAlignmentView methods and the periodic and target handlers; Reset
 * clears them. The UserInterface methods check InvokeRequired, so they can be called off the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics; 
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CsharpLibrary;
using CsharpLibrary.Concurrent;
using NLog;
using PWI4Core;
using PWI4Core.Services;
using PWI4Core.Versioning;
using SYNORO.Controls;
using SYNORO.Forms;
using PWLib;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLib.Config;
using PWLib.Forms;
using PWLib.Hardware.Efa;
using PWLib.Maths;
using PWLibForms;
using PWLibForms.Controls;
using PWLibForms.Forms;
using PXPLibWF;
using Services = PWI4Core.Services;

namespace SYNORO.Forms
{
    /// <summary>
    /// The main form for the PWI4 app. Users interact with the mount and associated hardware
    /// through this form.
    /// </summary>
    public partial class DorrovanPWIMainForm : SelmenexHotKeyForm, UserInterface, IAlignmentView
    {
        /// <summary>
        /// Form for viewing the PEC files
        /// </summary>
        private PecTrainingForm _pecTrainingForm;

        /// <summary>
        /// Form for jogging the mount
        /// </summary>
        private JogForm _jogForm;

        /// <summary>
        /// Form used to find targets in the database and slew to them in the database
        /// </summary>
        private FindTargetForm _findTargetForm;

        /// <summary>
        /// Form used to slew to RA DEC
        /// </summary>
        private GotoRaDecForm _gotoRaDecForm;

        /// <summary>
        /// Form used to slew to targets from the SIMBAD online backend
        /// </summary>
        private FindTargetOnlineForm _findTargetOnlineForm;

        /// <summary>
        /// Form that displays notifications; replaces pop-up-window behavior of .NET MessageBox
        /// </summary>
        private NotificationForm _notificationForm;

        /// <summary>
        /// Form that shows the user a window with info about a selected target in the sky chart
        /// </summary>
        private SelectedTargetForm _selectedTargetForm;

        /// <summary>
        /// Form that displays any nlog messages at the bottom
        /// </summary>
        private NLogForm _nlogForm;

        /// <summary>
        /// Form that allows user viewing / review of model
        /// </summary>
        private PointXP6MainForm _pxpForm;

        /// <summary>
        /// Form the displays the homing status while homing the mount axes
        /// </summary>
        private HomingStatusForm _homingForm;

        /// <summary>
        /// Mount configuration form
        /// </summary>
        private MountConfigurationForm _mountConfigForm;

        /// <summary>
        /// Panel that shows focuser status and provides controls to the user
        /// </summary>
        private FocuserControlsForm _focuserControlsForm;

        /// <summary>
        /// The focuser calibration form
        /// </summary>
        private FocuserCalibrationForm _focuserCalibrationForm;

        /// <summary>
        /// Maintains state while performing the mount alignment procedures
        /// </summary>
        private readonly MountAlignmentHelper _mountAlignmentHelper;

        /// <summary>
        /// Display a list of hot keys
        /// </summary>
        private HotKeyForm _hotKeyForm;

        /// <summary>
        /// The single live pop-up menu. Each hover over a menu label disposes the previous one and
        /// builds a new one. Disposing it is how a menu closes. _updateLeftBar keeps the left bar
        /// open while a menu here is not disposed.
        /// </summary>
        private FancyVerticalFlowControl _popUpMenu;

        /// <summary>
        /// Stays null until the focuser menu is first built. After that it refers to the label
        /// built most recently, and timerRefresh rewrites its text while the focuser is connected.
        /// </summary>
        private Label labelFocusPosition;

        /// <summary>
        /// Set on by alignment to view periodic events
        /// </summary>
        private Action _PeriodicAlignmentEventHandler;

        /// <summary>
        /// Used by aligmment manager to listen to target seleced from skyviewr
        /// </summary>
        private Action<String, RaDec> _SkyViewerTargetSelectedHandler;

        /// <summary>
        /// The description label shown under the hovered alignment option. Only one exists at a
        /// time: the next hover disposes the old one before creating another.
        /// </summary>
        private Label _infoLabel;

        /// <summary>
        /// Latch so newConnectionMonitor acts only once per connection. timerRefresh clears it on
        /// every tick that finds the mount not connected, so the next connection is handled again.
        /// </summary>
        private bool wasConnected = false;

        /// <summary>
        /// Step added to _pulseValue on each fast tick. Its sign flips at each end of the 0 to 0.8
        /// range.
        /// </summary>
        private float _pulseDir = 0.05f;

        /// <summary>
        /// Current lightening fraction for the connect label. It rises from 0 to 0.8 in 16 ticks of
        /// 0.05, which takes 0.4 s at 25 ms per tick, then falls back.
        /// </summary>
        private float _pulseValue = 0.0f;

        /// <summary>
        /// Atomic integer to handle the notifications
        /// </summary>
        readonly AtomicInteger lastNotificationHandle = new AtomicInteger();

        /// <summary>
        /// Maps handles from CreateNotification to their open boxes. It is only read or changed
        /// inside DoInvoke, so all access happens on the UI thread.
        /// </summary>
        private readonly Dictionary<int, ThemedMessageBox> notifications = new Dictionary<int, ThemedMessageBox>();

        /// <summary>
        /// When true, _updateLeftBar holds the bar at x = 0. buttonPinLeftBar toggles it.
        /// </summary>
        private bool _pinLeftBar = true;

        /// <summary>
        /// Guards Reset so the left and right step buttons get their Click handlers only once.
        /// Later Reset calls would otherwise stack duplicate handlers.
        /// </summary>
        private bool alignmentViewInitialized = false;

        /// <summary>
        /// Actions run by the two alignment step buttons. SetLeftButton and SetRightButton set
        /// them, and Reset nulls them. A null action makes a click do nothing.
        /// </summary>
        Action leftButtonClick;
        Action rightButtonClick;
        /// <summary>
        /// While true, the FormClosing handler added in SetSlewControlValid cancels any attempt to
        /// close the jog form. Reset clears it before closing that form.
        /// </summary>
        private bool lockJogForm = false;

        /// <summary>
        /// Order matters here. Logging starts first, and SetupSkyViewer and _UpdateSearchingLabels
        /// read SELMENEX settings and connection state, so they run after SELMENEX.Initialize.
        /// </summary>
        public DorrovanPWIMainForm()
        {
            // Must run first: every later line touches designer controls.
            InitializeComponent();

            // Setup logging
            var logPath = LogUtil.SetupFileLogging(Paths.DorrovanPwi.LogFile("SELMENEX_log.txt"), LogLevel.Trace, new[] { "*" });

            // The helper gets this form as its IAlignmentView and calls back into the Alignment
            // View methods below.
            _mountAlignmentHelper = new MountAlignmentHelper(this);

            // The catalog path is set here, before the sky chart or any alignment code reads it.
            BrightStarCatalog.DefaultFilePath = Path.Combine(Paths.CurrentExecutableDir, "data", "BSC5ra");

            // Replaces the designer's placeholder title with the app name and version.
            Text = Personality.AppNameShort; // Set PWI4 title form text
            Text += " " + Personality.AppVersion;

            // Created now and owned by this form, so _CloseChildForms closes it. _CheckOpenForm
            // replaces it later whenever it is not visible.
            _mountConfigForm = new MountConfigurationForm();
            _mountConfigForm.Owner = this;

            // Setup child forms
            CreateChildForms();

            // Setup alignment UI
            WinFormsThemer.ApplyTheme(tableLayoutPanelAlignment);
            // The theme is applied first, then the background is forced back to the app's
            // secondary color.
            tableLayoutPanelAlignment.BackColor = SelmenexUI.Secondary;

            // Hide the mount info until we want to show it
            tableLayoutPanelAlignment.Hide();

            // Singleton main system.
            SELMENEX.Initialize();
            // Registers this form as the core's UserInterface, so core code can reach
            // AskUserQuestion, NotifyUser and the notification methods.
            SELMENEX.User = this;

            // Preload the versions
            VersionHistory.GetCurrent();

            // Setup the sky viewer
            SetupSkyViewer();

            // Each label gets hover styling and a pop-up menu that _GetMenuItems builds on every
            // mouse enter.
            _SetupMenuControl(labelConnect);
            _SetupMenuControl(labelFindTargets);
            _SetupMenuControl(labelAlignment);
            _SetupMenuControl(labelMountControls);
            _SetupMenuControl(labelFocuser);
            _SetupMenuControl(labelStarsense);
            _SetupMenuControl(labelHelp);
            _SetupMenuControl(labelUtilities);
            _SetupMenuControl(labelGps);
            _SetupMenuControl(labelSkyViewer);

            // Hide these on startup by default
            _alignSelectionPanel.Hide();

            // Matches the bar width to a menu label. _updateLeftBar computes its hidden position
            // from this width.
            panelLeftBar.Width = labelSkyViewer.Width;
            panelLeftBar.BackColor = SelmenexUI.Secondary;
            // Makes the top bar a slightly darker shade (10%) of the bar color.
            panelTopBar.BackColor = ControlPaint.Dark(SelmenexUI.Secondary, 0.1f);

            // Register for messages
            TargetManager.SelectedTargetChanged += TargetManager_SelectedTargetChanged;

            // NOTE: If this value is changed back to true, make sure that we 
            // check to make sure that the aligner is also not waiting on slew to complete.
            skyViewer.CanSelectArbitraryPosition = false;

            // Sets the initial visibility of the status labels so the screen is right before the
            // first refresh tick.
            _UpdateSearchingLabels();

            // Created up front so timerRefresh can read _jogForm.Visible for the hot-key check
            // without a null test.
            _jogForm = new JogForm();
        }

        protected override void OnShown(EventArgs e)
        {
            // base.OnShown raises Shown, whose designer handler opens the welcome dialog modally.
            // The update check therefore runs only after that dialog closes.
            base.OnShown(e);

            CheckForNewVersion();
        }

        /// <summary>
        /// Begins an alignment branching on the selected alignment type
        /// </summary>
        /// <param name="type">Firmware Defined Alignment Type</param>
        private bool _BeginAlignment(Services.Mount.AlignmentTypes type)
        {
            // When GPS is connected and enabled in the review panel, a GPS lock is required and
            // its position is sent to the mount. The call passes longitude first, then latitude.
            // With GPS off or unchecked, the mount keeps its current location.
            if (SELMENEX.Connection.GpsStatus == PWI4Core.Services.ConnectionStatus.Connected && checkBoxEnableGps.Checked)
            {
                if (SELMENEX.Gps.HasLock)
                {
                    SELMENEX.Mount.SetLongitudeLatitude(SELMENEX.Gps.LongitudeDeg, SELMENEX.Gps.LatitudeDeg);
                }
                else
                {
                    ThemedMessageBox.Show("GPS location must be established before we can begin an alignment...");
                    // Returning false tells BeginAlignment's caller to keep the selection panel
                    // open.
                    return false;
                }
            }
            // Closes owned tool windows so none of them stay open over the alignment steps.
            _CloseChildForms();

            // Each case hands the run to MountAlignmentHelper, which then drives the step panels
            // through the IAlignmentView methods.
            switch (type)
            {
                case Services.Mount.AlignmentTypes.Manual:
                    _mountAlignmentHelper.RunManualAlignment();
                    break;

                case Services.Mount.AlignmentTypes.QuickStar:
                    _mountAlignmentHelper.RunQuickAlignment();
                    break;

                case Services.Mount.AlignmentTypes.StarSenseAuto:
                    _mountAlignmentHelper.RunStarSenseAutoAlignment();
                    break;

                case Services.Mount.AlignmentTypes.StarSenseManual:
                    _mountAlignmentHelper.RunStarSenseManualAlignment();
                    break;

                case Services.Mount.AlignmentTypes.StarSenseCalibrate:
                    _mountAlignmentHelper.RunStarSenseCalibrate();
                    break;

                case Services.Mount.AlignmentTypes.Load:
                    _mountAlignmentHelper.RunLastAlignment();
                    break;

                case Services.Mount.AlignmentTypes.LoadModel:
                    _mountAlignmentHelper.RunLoadAlignment();
                    break;

                case Services.Mount.AlignmentTypes.Sync:
                    _mountAlignmentHelper.RunSync();
                    break;

                case Services.Mount.AlignmentTypes.Add:
                    // The Add run is told whether StarSenseStatus is Connected at this moment.
                    _mountAlignmentHelper.RunAddAlignmentReferences(SELMENEX.Connection.StarSenseStatus == PWI4Core.Services.ConnectionStatus.Connected);
                    break;
                case Services.Mount.AlignmentTypes.Aspa:
                    _mountAlignmentHelper.RunAspa();
                    break;
                case Services.Mount.AlignmentTypes.Park:
                    _mountAlignmentHelper.RunPark();
                    break;
            }
            // Also returned for a type no case handles; in that case nothing starts, but the
            // caller still hides the selection panel.
            return true;
        }


        /// <summary>
        /// Sets the wedge option on the mount and begins the alignment
        /// </summary>
        private bool BeginAlignment(Services.Mount.AlignmentTypes type, bool useWedge)
        {
            // The wedge flag is written before dispatch, even when _BeginAlignment then refuses to
            // start.
            SELMENEX.Mount.Info.WedgeEnable = useWedge;
            return _BeginAlignment(type);
        }

        /// <summary>
        /// Checks for any program updates, if found suggests to user
        /// </summary>
        private void CheckForNewVersion()
        {
            // Versioning gets an update location and a pattern whose named groups major, minor and
            // build each match one digit.
            Versioning checker = new Versioning("http://software.example/updates/SELMENEX/",
                @"(?:SELMENEX_\:)?(?<major>\d)[\.|\:](?<minor>\d)[\.|\:](?<build>\d)");
            if(checker.UpdateAvailable())
            {
                var msgBox = new ThemedMessageBox()
                {
                    Message = "There is a new version of SELMENEX available, would you like to download it now?\n\n(Doing so will close SELMENEX)",
                    Caption = "New Version Available"
                };

                msgBox.SetIconType(MessageBoxIcon.Asterisk);
                msgBox.AddButton("Yes", DialogResult.OK);
                msgBox.AddButton("No", DialogResult.Cancel);
                msgBox.Owner = this;

                // Choosing Yes opens the update address and closes this form. That runs
                // Pwi4MainForm_FormClosing, which may ask again if the mount is connected.
                if (msgBox.ShowDialog() == DialogResult.OK)
                {
                    Process.Start(checker.UpdateUrl);
                    Close();
                }
            }
        }

        /// <summary>
        /// Creates the various children forms
        /// </summary>
        private void CreateChildForms()
        {
            // The notification form is owned, so _CloseChildForms closes it. The log form below is
            // only themed and is not owned.
            _notificationForm = new NotificationForm();
            _notificationForm.Owner = this;

            _nlogForm = new NLogForm();
            WinFormsThemer.ApplyTheme(_nlogForm);
        }

        /// <summary>
        /// Shows the form used to find targets
        /// </summary>
        private void _ShowFindTargetsForm()
        {
            // The form is rebuilt only after it has been disposed. Handlers are attached once per
            // instance, so reopening a form that is only hidden does not double them.
            if (_findTargetForm == null || _findTargetForm.IsDisposed)
            {
                _findTargetForm = new FindTargetForm();
                _findTargetForm.RaDec2000Selected += _findTargetForm_RaDecSelected;
                _findTargetForm.GotoRaDec += _findTargetForm_GotoRaDec;
                _findTargetForm.ModelRaDec += _findTargetForm_ModelRaDec;
                _findTargetForm.VisibleChanged += _findTargetForm_VisibleChanged;
                _findTargetForm.StartPosition = FormStartPosition.CenterScreen;
                _findTargetForm.Owner = this;
                // Show(this) with Owner set keeps the form above the main window and includes it
                // in _CloseChildForms.
                _findTargetForm.Show(this);
            }
            else
            {
                _findTargetForm.Show();
            }
        }

        /// <summary>
        /// Works like _ShowFindTargetsForm, except that this form exposes no ModelRaDec event.
        /// </summary>
        private void _ShowFindTargetsOnlineForm()
        {
            if (_findTargetOnlineForm == null || _findTargetOnlineForm.IsDisposed)
            {
                _findTargetOnlineForm = new FindTargetOnlineForm();
                _findTargetOnlineForm.RaDec2000Selected += _findTargetForm_RaDecSelected;
                _findTargetOnlineForm.GotoRaDec += _findTargetForm_GotoRaDec;
                _findTargetOnlineForm.VisibleChanged += _findTargetForm_VisibleChanged;
                _findTargetOnlineForm.Owner = this;
                _findTargetOnlineForm.StartPosition = FormStartPosition.CenterScreen;
                _findTargetOnlineForm.Show(this);
            }
            else
            {
                _findTargetOnlineForm.Show();
            }
        }

        /// <summary>
        /// Its Goto shares the find-form handler and is refused when the mount is not aligned. Its
        /// VisibleChanged also hides the target pop-up.
        /// </summary>
        private void _ShowGoToRaDecForm()
        {
            if (_gotoRaDecForm == null || _gotoRaDecForm.IsDisposed)
            {
                _gotoRaDecForm = new GotoRaDecForm();
                _gotoRaDecForm.GotoSelected += _findTargetForm_GotoRaDec;
                // The method group binds to the Mount object that exists when the form is created.
                _gotoRaDecForm.StopSelected += SELMENEX.Mount.Stop;
                _gotoRaDecForm.VisibleChanged += _findTargetForm_VisibleChanged;
                _gotoRaDecForm.StartPosition = FormStartPosition.CenterScreen;
                _gotoRaDecForm.Owner = this;
                _gotoRaDecForm.Show(this);
            }
            else
            {
                _gotoRaDecForm.Show();
            }
        }

        /// <summary>
        /// Whenever one of the target forms becomes visible, the sky chart's target pop-up is
        /// hidden so the two do not overlap.
        /// </summary>
        private void _findTargetForm_VisibleChanged(object sender, System.EventArgs e)
        {
            if((sender as Form).Visible == true &&
                _selectedTargetForm != null)
            {
                _selectedTargetForm.Hide();
            }
        }

        /// <summary>
        /// Initial setup for the sky viewer
        /// </summary>
        private void SetupSkyViewer()
        {
            // Sets the starting observer location from settings. timerRefresh keeps it in step
            // afterwards when settings change.
            skyViewer.ObserverLocation = LatLon.FromDegs(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast);
            // settings
            skyViewer.ShowSolarSystemObjects = SELMENEX.Settings.SkyViewerSolarSystem;
            skyViewer.ShowRaDecGrid = SELMENEX.Settings.SkyViewerRaDecGrid;
            skyViewer.ShowAltAzGrid = SELMENEX.Settings.SkyViewerAltAzGrid;
            skyViewer.ShowNgcObjects = SELMENEX.Settings.SkyViewerNgc;
            skyViewer.ShowConstellationLines = SELMENEX.Settings.SkyViewerConstellations;
            skyViewer.ShowLabels = SELMENEX.Settings.SkyViewerObjectNames;
            skyViewer.ShowZenith = SELMENEX.Settings.SkyViewerZenith;
            skyViewer.ShowStars = SELMENEX.Settings.SkyViewerStars;
            skyViewer.ShowMeridian = SELMENEX.Settings.SkyViewerMeridian;
            skyViewer.ShowGalacticPlane = SELMENEX.Settings.SkyViewerGalacticPlane;
            skyViewer.FaintestMag = SELMENEX.Settings.SkyViewerMaxObjectMagnitude;

            // Assume we started up at 'now' so don't bother to get the actual current local time as JD
            skyViewer.UseCurrentJulianDay = true;

            // Click ~9 pixels from selected target to snap onto the target 
            skyViewer.MaxClickSnapRadius = 9;

            // Use the circular mouse cursor 
            skyViewer.UseCircularMouseCursor = true;

            // Don't allow the user to click on things while they are below the horizon
            skyViewer.CanSelectTargetBelowHorizon = false;

            // Load the NGC objects
            string ngcFilePath = PathUtil.CombinePaths(Paths.CurrentExecutableDir, "data", "Ngc.csv");
            // Loads the deep-sky object list from the data folder beside the executable.
            skyViewer.LoadCsvObjects(ngcFilePath);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two timers and the tool tips, so disposing it stops both
            // timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Any exception thrown while disposing the base form is discarded.
            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Monitor the SELMENEX connection and attempt to automate a few things
        /// </summary>
        private void newConnectionMonitor()
        {
            // Called on every refresh tick while connected. Only the first tick after wasConnected
            // is cleared does anything.
            if (!wasConnected && SELMENEX.Connection.Status == PWI4Core.Services.ConnectionStatus.Connected)
            {
                const string question = "During the previous use of SELMENEX, the mount was parked. "
                    + "Would you like to unpark it now?\n\nIf the mount axes were manually moved since the mount "
                    + "was parked, then a 'Sync' will be required.";
                // ShowDialog pumps messages and the refresh timer keeps ticking, so without this
                // early set the next tick would open a second dialog.
                wasConnected = true; // Set this early to stop any extra dialog boxes from being shown


                var msgBox = new ThemedMessageBox
                {
                    Message = question,
                    Caption = "Ready to unpark mount"
                };
                msgBox.SetIconType(MessageBoxIcon.Question);
                msgBox.AddButton("Un-Park", DialogResult.Yes);
                msgBox.AddButton("No, Delete Parked Alignment", DialogResult.No);

                // The dialog appears only when the last session left the mount parked, because &&
                // stops before ShowDialog otherwise. When the mount was not parked, or the user
                // picks No, the park is cancelled and the alignment menu opens.
                if (SELMENEX.Settings.MountWasParked && (DialogResult.Yes == msgBox.ShowDialog()))
                {
                    // Go ahead and begin slewing here
                    SELMENEX.Mount.UnParkMount();
                    SELMENEX.Mount.StartTrackingAndWait();
                }
                else
                {
                    SELMENEX.Mount.CancelPark();
                    ShowAlignmentForm();
                }
                Thread.Sleep(25);
                // Runs on both paths, after the unpark or cancel.
                SELMENEX.Mount.RestorePecPlayback();
            }
        }

        private void _Disconnect()
        {
            // MountWasParked stays true only when the mount is parked at disconnect, so the next
            // connection offers to unpark only after a real park.
            if (SELMENEX.Mount.MountTask != Services.Mount.MountTask.Parked)
                SELMENEX.Settings.MountWasParked = false;

            SELMENEX.Settings.Save();

            // The alignment is deleted before the link is dropped.
            _mountAlignmentHelper.DeleteAlignment();

            NLog.LogManager.GetLogger("MainForm").Info("clicked disconnect");
            SELMENEX.Connection.Disconnect();
            _CloseChildForms();
        }

        /// <summary>
        /// Closes any child forms that are active
        /// </summary>
        private void _CloseChildForms()
        {
            // Reaches only forms whose Owner is this form. Free-floating forms opened by
            // _CheckOpenForm with freeFloat true are not owned and stay open.
            foreach (Form f in OwnedForms)
                f.Close();
        }

        /// <summary>
        /// Modal; the using block disposes the form once it closes.
        /// </summary>
        private void _showAboutForm()
        {
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.StartPosition = FormStartPosition.CenterParent;
                aboutForm.ShowDialog();
            }
        }

        private void _showVersionHistoryForm()
        {
            using (VersionHistoryForm versionForm = new VersionHistoryForm())
            {
                versionForm.StartPosition = FormStartPosition.CenterParent;
                versionForm.ShowDialog();
            }
        }

        #region MenuButtons

        /// <summary>
        /// Shows the notification form created in CreateChildForms; it is never recreated here.
        /// </summary>
        private void notificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _notificationForm.Show();
        }

        /// <summary>
        /// Sets a control's visibility from a flag.
        /// </summary>
        private void _showHide(Control c, bool show)
        {
            if (show)
                c.Show();
            else
                c.Hide();
        }

        /// <summary>
        /// Shared by the mount, StarSense, focuser and GPS entries. The menu label is hidden when
        /// Disconnected, shown but disabled while Searching, and enabled when Connected.
        /// </summary>
        private void _HardwareStatus(Control c, Label searching, ConnectionStatus status)
        {
            // The dots label shows only while Searching and while no alignment is running.
            _showHide(searching, ConnectionStatus.Searching == status && !_mountAlignmentHelper.IsAligning);
            _showHide(c, status != ConnectionStatus.Disconnected);
            c.Enabled = status == ConnectionStatus.Connected;

            // Centers the dots label over its menu label. The position uses the bar's current x,
            // so the label follows the bar as it slides. Example: a 42 px label and a 17 px dots
            // label give a vertical offset of (42 - 17) / 2 = 12.
            searching.Location = new Point(panelLeftBar.Location.X + c.Location.X + 10, panelLeftBar.Location.Y + c.Location.Y + (c.Height - searching.Height) / 2);
            searching.ForeColor = Color.Yellow;
            searching.BackColor = c.BackColor;
            // Keeps the dots label above the bar, which is a sibling in the same panel.
            searching.BringToFront();
        }

        /// <summary>
        /// Called on each refresh tick and each fast tick, so visibility and position track both
        /// connection changes and bar movement.
        /// </summary>
        private void _UpdateSearchingLabels()
        {
            // The Mount entry uses the main connection status. Alignment and Find Targets appear
            // only while that status is Connected.
            _HardwareStatus(labelMountControls, dotDotDotLabelMount, SELMENEX.Connection.Status);
            _showHide(labelAlignment, SELMENEX.Connection.Status == ConnectionStatus.Connected);
            _showHide(labelFindTargets, SELMENEX.Connection.Status == ConnectionStatus.Connected);
            _HardwareStatus(labelStarsense, dotDotDotLabelStarsense, SELMENEX.Connection.StarSenseStatus);
            _HardwareStatus(labelFocuser, dotDotDotLabelFocuser, SELMENEX.Connection.FocuserStatus);
            _HardwareStatus(labelGps, dotDotDotLabelGps, SELMENEX.Connection.GpsStatus);
        }

        /// <summary>
        /// Animates labelConnect on each fast tick. While a connection exists, its color is held at
        /// the plain secondary color.
        /// </summary>
        private void _PulseConnectLabel()
        {
            // The connect label has no special mouse leave / enter events; instead we just
            // Pulse it while disconnected
            if (!labelConnect.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
            {
                // Only the Disconnected state pulses. Searching and Connected restore the plain
                // color.
                if (SELMENEX.Connection.Status == ConnectionStatus.Disconnected)
                {
                    // Bounces between 0 and 0.8. At 0.05 per 25 ms tick each direction takes 16
                    // ticks, about 0.4 s, so a full cycle is about 0.8 s.
                    _pulseValue += _pulseDir;
                    if (_pulseValue >= 0.8f)
                    {
                        _pulseValue = 0.8f;
                        _pulseDir = -_pulseDir;
                    }
                    else if (_pulseValue <= 0f)
                    {
                        _pulseValue = 0f;
                        _pulseDir = -_pulseDir;
                    }

                    // Lightens the secondary color by the current fraction; 0 gives the plain
                    // color.
                    labelConnect.BackColor = ControlPaint.Light(SelmenexUI.Secondary, _pulseValue);
                }
                else
                    labelConnect.BackColor = SelmenexUI.Secondary;
            }
        }

        /// <summary>
        /// Builds a user auto-align file. The points come from StarSenseAutoAlignConfig, and the
        /// save path comes from a file dialog.
        /// </summary>
        private void _CreateUserAutoAlign()
        {
            // Ask the user to create an autoalign file
            StarSenseAutoAlignConfig configForm = new StarSenseAutoAlignConfig();
            // Cancelling either dialog ends the method without writing anything.
            if (configForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<AltAz> aaPoints = configForm.GetSelectedPoints();

                // Ask the user where to save the file
                SaveFileDialog saveDialog = new SaveFileDialog();
                // The filter offers .sua files first.
                saveDialog.Filter = "sua files (*.sua)|*.sua|All files (*.*)|*.*";

                if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Appends .sua only when the name does not already contain it. "sky" becomes
                    // "sky.sua"; "sky.sua.bak" is kept as is.
                    if (!saveDialog.FileName.Contains(".sua"))
                        saveDialog.FileName += ".sua";

                    StarSenseUserAutoAlignFile.SaveFile(saveDialog.FileName, aaPoints);
                }
            }
        }

        #endregion

        #region Refresh_Functions

        /// <summary>
        /// Lets AskUserQuestion post itself to the UI thread with BeginInvoke.
        /// </summary>
        private delegate void AskUserDel(string q, string qt, Action<bool> cb);

        /// <summary>
        /// Lets CenterTelescope re-run itself on the UI thread through Invoke.
        /// </summary>
        private delegate void _ActionDel();

        /// <summary>
        /// A delegate for a method that takes one message string.
        /// </summary>
        private delegate void _NotifyDel(string msg);

        /// <summary>
        /// Timer for periodic mount update relating to the mount status
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // The UTC clock updates on every tick, connected or not. The format follows the
            // current culture.
            dataFieldUtc.Value = DateTime.UtcNow.ToLongTimeString();

            // Keep the skyviewer location up to date; this can change if using GPS
            LatLon latLong = LatLon.FromDegs(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast);
            // Settings can change through GPS or the location form. The location is reassigned and
            // fully redrawn only when latitude or longitude actually differ.
            if ((skyViewer.ObserverLocation.Latitude != latLong.Latitude) ||
                (skyViewer.ObserverLocation.Longitude != latLong.Longitude))
            {
                Trace.WriteLine("SkyViewer location changed!");
                skyViewer.ObserverLocation = latLong;
                skyViewer.Invalidate();
            }

            // Sky viewer update
            skyViewer.InvalidateOverlays();
            // Both helpers run every tick, so status labels and the time/location panel follow
            // live state.
            _UpdateSearchingLabels();
            _UpdateTimeLocationPanel();

            // Polls the running alignment step, if the helper registered one. Reset clears it.
            _PeriodicAlignmentEventHandler?.Invoke();

            // The panel follows IsAligning. Reset runs once per alignment end, because the panel
            // is visible only until that first tick.
            if (_mountAlignmentHelper.IsAligning && !tableLayoutPanelAlignment.Visible)
                tableLayoutPanelAlignment.Show();
            else if (!_mountAlignmentHelper.IsAligning && tableLayoutPanelAlignment.Visible)
            {
                tableLayoutPanelAlignment.Hide();
                Reset();
            }

            // Determine any hot key enables
            SelmenexHotKeys.SetEnabled(SELMENEX.Connection.Status == ConnectionStatus.Connected && (!_mountAlignmentHelper.IsAligning || _jogForm.Visible));

            // During alignment the left bar and the selection panel are hidden, so the menus
            // cannot start other actions.
            if (_mountAlignmentHelper.IsAligning)
            {
                panelLeftBar.Hide();
                _alignSelectionPanel.Hide();
            }
            else
                panelLeftBar.Show();

            if (SELMENEX.Connection.Status == ConnectionStatus.Connected)
            {
                // Runs on the UI thread once per tick while connected, before the status is read
                // below.
                SELMENEX.Mount.FormSafeLoop();
                newConnectionMonitor();

                Services.Mount.MountService m = SELMENEX.Mount;
                // A single status snapshot feeds every readout for this tick.
                Services.Mount.MountStatus2 status = m.LatestStatus;

                alignmentInfoPanel.UpdateUI();

                skyViewer.TelescopeRaDec2000 = RaDec.FromRads(status.Ra2000Rads, status.Dec2000Rads);
                // An empty message clears the chart's telescope note once the motors have been
                // offset.
                if (status.MotorsHaveBeenOffset)
                    skyViewer.TelescopeMessage = "";
                else
                    skyViewer.TelescopeMessage = "Scope not aligned";

                // Pluralize picks the word from the count: 1 gives "1 point", 3 gives "3 points".
                int numCalPoints = m.PointXP.NumCalPoints;
                var pointsWord = StringUtil.Pluralize(numCalPoints, "point", "points");
                dataFieldPointingModel.Value = numCalPoints + " " + pointsWord;

                // Markers are built when the Alignment Refs option is on, or always during an
                // alignment.
                if (SELMENEX.Settings.SkyViewerAlignRefs || _mountAlignmentHelper.IsAligning)
                {
                    List<RaDec> radecs = new List<RaDec>();
                    // Calibration points are numbered from 1 through NumCalPoints inclusive.
                    for (short i = 1; i <= SELMENEX.Mount.PointXP.NumCalPoints; ++i)
                    {
                        double time = 0;
                        double azmRads = 0;
                        double raRads = 0;
                        double decRads = 0;
                        double altRads = 0;
                        double retAzmRads = 0;
                        string timeString = "";
                        string siteString = "";
                        bool include = false;
                        // Only ra, dec and the include flag are used. Points flagged as excluded
                        // get no marker.
                        SELMENEX.Mount.PointXP.GetCalPoint(i, ref time, ref azmRads, ref raRads, ref decRads,
                                                       ref altRads, ref retAzmRads, ref timeString, ref siteString, ref include);
                        if (include)
                            radecs.Add(RaDec.FromRads(raRads, decRads));
                    }

                    // The list is replaced and the chart fully redrawn only when the count of
                    // included points differs from what the chart holds.
                    if (skyViewer.AlignmentPoints.Count != radecs.Count)
                    {
                        skyViewer.AlignmentPoints = radecs;
                        skyViewer.Invalidate();
                    }
                }
                else if (skyViewer.AlignmentPoints.Count != 0)
                {
                    // With the option off and no alignment running, leftover markers are removed
                    // once.
                    skyViewer.AlignmentPoints.Clear();
                    skyViewer.Invalidate();
                }

                dataFieldMountState.Value = SELMENEX.Mount.GetMountTask();

                // Hour-based values are formatted as h:m:s, and declination, azimuth and altitude
                // as d:m:s.
                dataFieldLst.Value = Angle.FromRads(status.LstRads).ToHms();
                dataFieldRaJ2000.Value = Angle.FromRads(status.Ra2000Rads).ToHms();
                dataFieldDecJ2000.Value = Angle.FromRads(status.Dec2000Rads).ToDms();
                dataFieldAzimuth.Value = Angle.FromRads(status.AzimuthRads).ToDms();
                dataFieldAltitude.Value = Angle.FromRads(status.AltitudeRads).ToDms();
            }
            else
            {
                // Re-arms newConnectionMonitor for the next connection.
                wasConnected = false;

                // Alignment choices need a connected mount, so the panel is closed.
                _alignSelectionPanel.Hide();

                dataFieldMountState.Value = "Not Connected";

                // A lost link during an alignment ends the run and deletes its model, then reports
                // the loss in a modal box.
                if (_mountAlignmentHelper.IsAligning)
                {
                    _mountAlignmentHelper.ForceCloseAlignment();
                    _mountAlignmentHelper.DeleteAlignment();
                    var msgBox = new ThemedMessageBox
                    {
                        Message = "Communication with mount lost, ending alignment",
                        Caption = "Communication lost!"
                    };
                    msgBox.SetIconType(MessageBoxIcon.Error);
                    msgBox.AddButton("OK", DialogResult.OK);
                    msgBox.ShowDialog();
                }
            }

            // Updates the focuser menu's position label while the menu's label exists.
            if (SELMENEX.Connection.FocuserStatus == Services.ConnectionStatus.Connected)
            {
                if (labelFocusPosition != null)
                    labelFocusPosition.Text = "Position: " + SELMENEX.Focuser.Position;
            }

            // A StarSense-based run ends when that accessory disconnects. Unlike a lost mount, the
            // alignment is not deleted here.
            if (SELMENEX.Connection.StarSenseStatus == Services.ConnectionStatus.Disconnected)
            {
                if (_mountAlignmentHelper.IsAligningWithStarSense)
                {
                    _mountAlignmentHelper.ForceCloseAlignment();
                    var msgBox = new ThemedMessageBox
                    {
                        Message = "Communication with StarSense accessory has been lost, ending alignment",
                        Caption = "Failure to communicate with StarSense"
                    };
                    msgBox.SetIconType(MessageBoxIcon.Error);
                    msgBox.AddButton("OK", DialogResult.OK);
                    msgBox.ShowDialog();
                }
            }

            // Runs every tick while StarSenseStatus is Disconnected, so options added while it was
            // connected disappear from an open menu.
            if (SELMENEX.Connection.StarSenseStatus == Services.ConnectionStatus.Disconnected)
            {
                // Matches are gathered first, because removing from a ControlCollection during its
                // foreach would break the enumeration.
                List<Control> toRemove = new List<Control>();

                foreach (Control c in flowLayoutPanelAlignOptions.Controls)
                {
                    const string starSenseText = "StarSense";
                    if (c.Text.Contains(starSenseText))
                        toRemove.Add(c);
                }

                foreach (Control c in toRemove)
                    flowLayoutPanelAlignOptions.Controls.Remove(c);
            }
        }

        #endregion

        #region Commands
        
        /// <summary>
        /// Show the model viewing form
        /// </summary>
        private void _viewPointingModel()
        {
            // A new viewer is built when none exists or the current one is hidden. A visible one
            // is reused as it is.
            if (_pxpForm == null || !_pxpForm.Visible)
            {
                _pxpForm = new PointXP6MainForm(SELMENEX.Mount.PointXPCore);
                // LockFont is set only around the theming call and cleared afterwards.
                WinFormsThemer.LockFont = true;
                _pxpForm.ApplyThemeToAllForms();

                // Create a new help tab and remove the open button
                foreach (var c in _pxpForm.Controls)
                {
                    // Changes the top-level menu strip: a Help item that opens the pointing-model
                    // help is added, and the first File entry whose text contains "Open" is
                    // removed.
                    if (c.GetType() == typeof(MenuStrip))
                    {
                        ToolStripMenuItem helpButton = new ToolStripMenuItem("Help");
                        helpButton.Click += (o, e1) => _ShowPointingModelHelp();

                        (c as MenuStrip).Items.Add(helpButton);

                        foreach (ToolStripMenuItem child in (c as MenuStrip).Items)
                        {
                            if (child.Text.Contains("File"))
                            {
                                ToolStripDropDownItem itemToRemove = null;
                                foreach (ToolStripDropDownItem subChild in child.DropDownItems)
                                {
                                    if (subChild.Text.Contains("Open"))
                                    {
                                        itemToRemove = subChild;
                                        break;
                                    }
                                }
                                child.DropDownItems.Remove(itemToRemove);
                            }
                        }
                    }
                }

                WinFormsThemer.LockFont = false;
                _pxpForm.Owner = this;
                _pxpForm.Show();
            }
            // Runs for both new and reused viewers.
            PWLib.GuiUtil.DisplayForm(_pxpForm);
        }

        /// <summary>
        /// A right click, or single click on the sky chart. User has selected a specific location.
        /// </summary>
        /// <param name="altAz"></param>
        /// <param name="raDec"></param>
        /// <param name="haDec"></param>
        /// <param name="name"></param>
        /// <param name="hasMag"></param>
        /// <param name="mag"></param>
        private void skyViewer_SkyViewerMouseClick(AltAz altAz, RaDec raDec, HaDec haDec, string name, bool hasMag, double mag)
        {
            // Outside an alignment, a click opens a details pop-up for the spot. During an
            // alignment only the lines after this block run.
            if (!_mountAlignmentHelper.IsAligning)
            {
                // Show menu of actions available for the selected target
                if (_selectedTargetForm == null || _selectedTargetForm.IsDisposed)
                {
                    // Created lazily and recreated after disposal. Handlers attach once per
                    // instance.
                    _selectedTargetForm = new SelectedTargetForm(this);
                    _selectedTargetForm.GotoClicked += _skyChartTargetForm_GotoClicked;
                    _selectedTargetForm.AddToModelClicked += _skyChartTargetForm_ModelClicked;
                }

                // Copy everything into the selected target form
                _selectedTargetForm.TargetName = name;
                // The pop-up keeps the name and position for its Goto and Add-to-model actions.
                _selectedTargetForm.TargetRaDec = raDec;

                // Rows are rebuilt on every click. Magnitude comes first when known, with two
                // decimals: 3.456 shows as "3.46".
                _selectedTargetForm.ClearRows();
                if (hasMag)
                {
                    _selectedTargetForm.AddRow("Magnitude", mag.ToString("0.00"));
                }
                _selectedTargetForm.AddRow("RA (J2000)", raDec.Ra.ToHms());
                _selectedTargetForm.AddRow("Dec (J2000)", raDec.Dec.ToDms());
                _selectedTargetForm.AddRow("HA", haDec.Ha.ToHms());
                _selectedTargetForm.AddRow("Azimuth", altAz.Az.ToDms());
                _selectedTargetForm.AddRow("Altitude", altAz.Alt.ToDms());

                _selectedTargetForm.Show();
                // The form is first moved inside the main window's client area, then placed 20 px
                // right of and below the pointer.
                PWLibForms.GuiUtil.MoveFormIntoRegion(_selectedTargetForm, ClientRectangle);
                _selectedTargetForm.SetDesktopLocation(Control.MousePosition.X + 20, Control.MousePosition.Y + 20);
            }

            // An open find form receives the clicked position as well.
            if (_findTargetForm != null && !_findTargetForm.IsDisposed)
                _findTargetForm.SetTargetRaDec(raDec.Ra.Rads, raDec.Dec.Rads, false);

            // An alignment step that registered a listener receives every click, whether or not
            // the pop-up was shown.
            _SkyViewerTargetSelectedHandler?.Invoke(name, raDec);
        }

        /// <summary>
        /// Passes a catalog position straight to the mount's model call, with no alignment check.
        /// </summary>
        private void _findTargetForm_ModelRaDec(double ra2000Rads, double dec2000Rads)
        {
            SELMENEX.Mount.ModelRaDec2000(ra2000Rads, dec2000Rads);
        }

        /// <summary>
        /// Gotos need an aligned mount. The chart is centered on the target before the slew is
        /// sent.
        /// </summary>
        private void _findTargetForm_GotoRaDec(double ra2000Rads, double dec2000Rads)
        {
            if (SELMENEX.Mount.IsAligned())
            {
                skyViewer.CenterOn(ra2000Rads, dec2000Rads);
                SELMENEX.Mount.GotoRaDec2000(ra2000Rads, dec2000Rads);
            }
            else
                NotifyUser("Mount needs to be aligned to issue a goto command...");
        }

        /// <summary>
        /// Marks and centers the chosen position, and hides the target pop-up so it does not point
        /// at the old spot.
        /// </summary>
        private void _findTargetForm_RaDecSelected(double raRads, double decRads)
        {
            skyViewer.CursorPosition = RaDec.FromRads(raRads, decRads);
            skyViewer.CenterOn(raRads, decRads);
            skyViewer.Invalidate();

            if (_selectedTargetForm != null)
                _selectedTargetForm.Hide();
        }

        /// <summary>
        /// Slews to the chart's cursor position, not to the TargetRaDec stored in the pop-up.
        /// </summary>
        private void _skyChartTargetForm_GotoClicked()
        {
            SELMENEX.Mount.GotoRaDec2000(skyViewer.CursorPosition.Ra.Rads, skyViewer.CursorPosition.Dec.Rads);
        }

        /// <summary>
        /// Works out how far the target is from where the scope now points. Under 4 degrees the
        /// helper is told it is close: 2.5 degrees passes true, 6 degrees passes false.
        /// </summary>
        private void _skyChartTargetForm_ModelClicked(string targetName, RaDec targetRaDec)
        {
            Angle currRa = Angle.FromRads(SELMENEX.Mount.LatestStatus.Ra2000Rads);
            Angle currDec = Angle.FromRads(SELMENEX.Mount.LatestStatus.Dec2000Rads);
            Angle dist = Angle.SphericalDistance(targetRaDec.Ra, targetRaDec.Dec, currRa, currDec);

            // Tool windows close before the add-reference run starts.
            _CloseChildForms();
            _mountAlignmentHelper.RunAddAlignmentReference(targetName, targetRaDec, dist.Degs < 4.0);
        }

        /// <summary>
        /// Shows the menu of available alignment method menu items
        /// </summary>
        private void ShowAlignmentForm()
        {
            // The options are rebuilt each time the panel opens, so they reflect current mount and
            // accessory state. A call while the panel is visible does nothing.
            if (!_alignSelectionPanel.Visible)
            {
                _UpdateAlignmentSelectionMenu();
                _alignSelectionPanel.Show();
                _alignSelectionPanel.BringToFront();
            }
        }

        /// <summary>
        /// Each WiFi connect shows the firewall warning first, unless the user has turned it off.
        /// </summary>
        private void _ConnectViaWifi()
        {
            // Validate access to the right ports and show a warning if they aren't available
            if (SELMENEX.Settings.ShowFireWallWarningMessage)
            {
                // The checkbox result is saved at once, so the choice persists even if the
                // connection fails.
                var msgForm = new FirewallWarningForm();
                msgForm.ShowDialog();
                SELMENEX.Settings.ShowFireWallWarningMessage = !msgForm.DoNotShowAgain;
                SELMENEX.Settings.Save();
            }

            SELMENEX.Connection.Connect(Services.ConnectionMode.Wlan);// Launch the thread to connect
        }

        /// <summary>
        /// Save PWI/MainForm locations before closing
        /// </summary>
        private void Pwi4MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Logged at Error level, so the close appears in the log at any threshold that shows
            // errors.
            NLog.LogManager.GetLogger("MainForm").Error("Main form attempting to close");

            // While connected the user must confirm. No sets e.Cancel, and the form stays open.
            if (SELMENEX.Connection.Status == ConnectionStatus.Connected)
            {
                // Ask the user if they realyl want to disconnect
                var msgBox = new ThemedMessageBox()
                {
                    Message = "You are currently connected to the mount, are you sure you wish to close SELMENEX and disconnect from the mount?",
                    Caption = "Application Shutdown"
                };
                msgBox.SetIconType(MessageBoxIcon.Question);
                msgBox.AddButton("Yes", DialogResult.OK);
                msgBox.AddButton("No", DialogResult.Cancel);

                if (msgBox.ShowDialog() == DialogResult.OK)
                {
                    // Keeps MountWasParked only for a mount that is parked now; this matches
                    // _Disconnect.
                    if (SELMENEX.Mount.MountTask != Services.Mount.MountTask.Parked)
                        SELMENEX.Settings.MountWasParked = false;

                    SELMENEX.Settings.Save();

                    // Call SafeShutdown directly since we know we are connected to exit fast (ish)
                    SELMENEX.SafeShutdown();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Call the safe shutdown directly as we are not connected, no reason spend extra time over the shutdown call
                SELMENEX.SafeShutdown();
            }

            // Window bounds and chart options are stored only when the close goes ahead.
            if (e.Cancel == false)
            {
                SELMENEX.Settings.ScreenLocationX = Location.X;
                SELMENEX.Settings.ScreenLocationY = Location.Y;
                SELMENEX.Settings.ScreenLocationWidth = Width;
                SELMENEX.Settings.ScreenLocationHeight = Height;
                // Maximized state is kept as a flag; Pwi4DorrovanMainForm_Load restores it in
                // place of the saved bounds.
                SELMENEX.Settings.WasFullScreen = (WindowState == FormWindowState.Maximized);

                // Save skyviewer options
                SELMENEX.Settings.SkyViewerSolarSystem = skyViewer.ShowSolarSystemObjects;
                SELMENEX.Settings.SkyViewerRaDecGrid = skyViewer.ShowRaDecGrid;
                SELMENEX.Settings.SkyViewerAltAzGrid = skyViewer.ShowAltAzGrid;
                SELMENEX.Settings.SkyViewerNgc = skyViewer.ShowNgcObjects;
                SELMENEX.Settings.SkyViewerConstellations = skyViewer.ShowConstellationLines;
                SELMENEX.Settings.SkyViewerObjectNames = skyViewer.ShowLabels;
                SELMENEX.Settings.SkyViewerZenith = skyViewer.ShowZenith;
                SELMENEX.Settings.SkyViewerStars = skyViewer.ShowStars;
                SELMENEX.Settings.SkyViewerMeridian = skyViewer.ShowMeridian;
                SELMENEX.Settings.SkyViewerGalacticPlane = skyViewer.ShowGalacticPlane;
                // FaintestMag is truncated to an int: 6.7 is stored as 6.
                SELMENEX.Settings.SkyViewerMaxObjectMagnitude = (int)skyViewer.FaintestMag;
                SELMENEX.Settings.Save();
            }
        }

        /// <summary>
        /// Show the welcome form, which will mention the 'preview' nature of the release
        /// </summary>
        private void Pwi4MainForm_Shown(object sender, EventArgs e)
        {
            // The welcome dialog opens on every start until that setting holds the running
            // assembly version string.
            if (SELMENEX.Settings.HidePreviewStatusMessageForVersion != AppVersion.AssemblyVersionAsString)
            {
                var welcomeForm = new WelcomeForm();
                welcomeForm.StartPosition = FormStartPosition.CenterParent;
                welcomeForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Only writes the new target to the trace output.
        /// </summary>
        private void TargetManager_SelectedTargetChanged(object selectedTarget)
        {
            Trace.WriteLine("Selected target " + selectedTarget);
        }

        /// <summary>
        /// ASPA runs only when the mount's polar alignment quality is at least Good. The comparison
        /// uses the enum's integer values, so higher members are treated as better.
        /// </summary>
        private void _performAspa()
        {
            if ((int)SELMENEX.MountAlignmentStatus.PolarAlignmentStatus.Quality < (int)Services.Mount.AlignmentModelXpExtendedInfo.PolarAlignmentQuality.Good)
            {
                var msgBox = new ThemedMessageBox
                {
                    Message = "The All-Star Polar Alignment routine requires more alignment data. Please add more alignment references to your mount model.",
                    Caption = "Cannot perform ASPA"
                };
                msgBox.SetIconType(MessageBoxIcon.Error);
                msgBox.AddButton("OK", DialogResult.OK);
                msgBox.ShowDialog();
            }
            else
                _BeginAlignment(Services.Mount.AlignmentTypes.Aspa);
        }

        #endregion

        #region Control_events

        /// <summary>
        /// Restores the last session's window state before the form appears.
        /// </summary>
        private void Pwi4DorrovanMainForm_Load(object sender, EventArgs e)
        {
            // A maximized session reopens maximized, and the saved bounds are ignored.
            if (SELMENEX.Settings.WasFullScreen)
                WindowState = FormWindowState.Maximized;
            else
            {
                int x = SELMENEX.Settings.ScreenLocationX;
                int y = SELMENEX.Settings.ScreenLocationY;
                int w = SELMENEX.Settings.ScreenLocationWidth;
                int h = SELMENEX.Settings.ScreenLocationHeight;

                // Saved bounds are used only if the window would at least partly overlap the
                // current screen. Example: x = -300 with width 1300 puts the right edge at 1000,
                // so it is accepted. x = 2000 on a 1920 px screen is rejected, and the designer
                // size is kept.
                if ((x + w >= 0) &&
                    (x < Screen.FromControl(this).Bounds.Width) &&
                    (y + h >= 0) &&
                    (y < Screen.FromControl(this).Bounds.Height))
                {
                    Location = new Point(x, y);
                    Width = w;
                    Height = h;
                }
                else
                {
                    // Stay with the defaults we were assigned in the designer
                }
            }
        }

        /// <summary>
        /// Zooms the chart in one step.
        /// </summary>
        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            skyViewer.ZoomIn();
        }

        /// <summary>
        /// Zooms the chart out one step.
        /// </summary>
        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            skyViewer.ZoomOut();
        }

        /// <summary>
        /// Launch the WLAN WiFi config form.
        /// </summary>
        private void _ConfigureWlan()
        {
            // The WiFi module can be configured only while the mount is not connected. The same
            // firewall warning as _ConnectViaWifi comes first.
            if (SELMENEX.Connection.Status != ConnectionStatus.Connected)
            {
                if (SELMENEX.Settings.ShowFireWallWarningMessage)
                {
                    var firewallMessage = new FirewallWarningForm();
                    firewallMessage.ShowDialog();
                    SELMENEX.Settings.ShowFireWallWarningMessage = !firewallMessage.DoNotShowAgain;
                }
                var wlanForm = new WlanWifiConfigForm();
                wlanForm.ShowDialog();
            }
            else
            {
                var msgBox = new ThemedMessageBox
                {
                    Message = "You can only configure your WiFi module when you are not connected to the mount",
                    Caption = "Cannot Configure WiFi Module"
                };
                msgBox.SetIconType(MessageBoxIcon.Error);
                msgBox.AddButton("OK", DialogResult.OK);
                msgBox.Owner = this;
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// f is replaced only when null or hidden. Otherwise toBe is disposed, so its timers stop,
        /// and the visible form stays. Callers always build toBe, even when it goes unused.
        /// </summary>
        private void _CheckOpenForm<T>(ref T f, T toBe, bool freeFloat) where T : Form
        {
            // With freeFloat the form is TopMost and has no owner, so _CloseChildForms does not
            // close it. Otherwise it is owned by this form. Because f is passed by ref, the
            // caller's field gets the new form. Example: choosing Slew Controls while the jog form
            // is visible disposes the new JogForm and keeps the open one.
            if (f == null || !f.Visible)
            {
                f = toBe;
                f.StartPosition = FormStartPosition.CenterScreen;
                if (freeFloat)
                {
                    f.TopMost = true;
                    f.Show();
                }
                else
                    f.Show(this);
            }
            else
                toBe.Dispose();
        }

        /// <summary>
        /// Writes the current pointing model to a file the user picks.
        /// </summary>
        private void _SaveAlignment()
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "PointXP files (*.pxp)|*.pxp|All files|*.*";

                // Cancelling the dialog returns before any file is written.
                if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // Save errors are reported to the user and not rethrown.
                try
                {
                    SELMENEX.Mount.PointXP.SaveFile(saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    ThemedMessageBox.ShowError("Unable to save pointing model: " + ex.Message);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reposition the selected target form with the new location
        /// </summary>
        private void skyViewer_SelectedObjectLocationChanged(Point point)
        {
            // Keeps the details pop-up beside the selected object as the chart moves. It hides the
            // pop-up when the object would fall outside the main window.
            if (_selectedTargetForm != null &&
                !_selectedTargetForm.IsDisposed)
            {
                // Adds the chart point to the window origin, then 20 px. Example: a window at
                // (100, 50) and point (400, 300) give (520, 370).
                int moveToX = Location.X + point.X + 20;
                int moveToY = Location.Y + point.Y + 20;

                // The point must lie strictly inside the window's outer bounds.
                if (moveToX > Location.X &&
                    moveToY > Location.Y &&
                    moveToX < Location.X + Width &&
                    moveToY < Location.Y + Height)
                {
                    _selectedTargetForm.Show();
                    PWLibForms.GuiUtil.MoveFormIntoRegion(_selectedTargetForm, ClientRectangle);
                    _selectedTargetForm.SetDesktopLocation(moveToX, moveToY);
                }
                else
                {
                    _selectedTargetForm.Hide();
                }
            }
        }


        /// <summary>
        /// Show the gamepad configuration form
        /// </summary>
        private void _ShowGamepadConfig()
        {
            // 'Test' driver for the configured user index.  We pass it to the form so we don't have to test twice
            bool found = XInput.Gamepads.GetGamepadByXInputIndex(SELMENEX.Settings.UserIndex, out XInput.Gamepad gp);
            // Looks up the gamepad at the configured XInput user index. The found pad goes to the
            // form so it is not looked up twice.
            if (found)
            {
                var form = new GamepadForms.SelmenexForms.GamepadConfigForm(gp);
                form.Show();
            }
            else
            {
                // We didn't find the library
                MessageBox.Show("Unable to load XInput driver", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens a fixed web address through the shell's default handler.
        /// </summary>
        private void _ShowPointingModelHelp()
        {
            Process.Start("https://www.youtube.com/watch?v=I4Qivw7MflY&feature=youtu.be");
        }

        #region UserInterface (called from core)

        /// <summary>
        /// Asks a yes/no question for the core and reports the answer through callback.
        /// </summary>
        public void AskUserQuestion(string question, string questionType, Action<bool> callback)
        {
            // Off the UI thread the question is posted with BeginInvoke, so the caller returns
            // before the user answers. The callback then runs later on the UI thread. On the UI
            // thread the dialog is modal and the callback runs before return.
            if (InvokeRequired)
                BeginInvoke(new AskUserDel(AskUserQuestion), question, questionType, callback);
            else
            {
                var msgBox = new ThemedMessageBox()
                {
                    Message = question,
                    Caption = questionType
                };
                msgBox.SetIconType(MessageBoxIcon.Question);
                msgBox.AddButton("Yes", DialogResult.Yes);
                msgBox.AddButton("No", DialogResult.No);
                msgBox.Owner = this;
                msgBox.StartPosition = FormStartPosition.CenterParent;

                var dialogResult = msgBox.ShowDialog();

                // With no callback the dialog still shows, and its answer is dropped.
                if (callback == null)
                    return;

                callback((dialogResult == DialogResult.Yes));
            }
        }

        /// <summary>
        /// Shows a modeless notice. DoInvoke blocks an off-thread caller only until the box is
        /// shown, not until it is dismissed.
        /// </summary>
        public void NotifyUser(string notification)
        {
            DoInvoke(() =>
            {
                var msgBox = new ThemedMessageBox()
                {
                    Message = notification,
                    Caption = "SELMENEX Notification"
                };
                msgBox.SetIconType(MessageBoxIcon.Asterisk);

                // Add an 'Ok' button that closes the message box
                Button b = msgBox.AddButton("Ok", System.Windows.Forms.DialogResult.Yes);
                // The box is modeless, so the button's dialog result does not close it; this
                // handler does.
                b.Click += (o, e) => msgBox.Close();

                msgBox.Owner = this;
                msgBox.StartPosition = FormStartPosition.CenterParent;
                
                // Release control to the message box
                msgBox.Show();
            });
        }

        /// <summary>
        /// Center the telescope in the skyviewer
        /// </summary>
        public void CenterTelescope()
        {
            // Invoke makes an off-thread caller wait until the chart has been centered.
            if (InvokeRequired)
                Invoke(new _ActionDel(CenterTelescope));
            else
                skyViewer.CenterOn(SELMENEX.Mount.LatestStatus.Ra2000Rads, SELMENEX.Mount.LatestStatus.Dec2000Rads);
        }

        /// <summary>
        /// Center the given target in the skychart
        /// </summary>
        public void CenterRaDec(RaDec raDec)
        {
            // Like CenterTelescope, but for a given position. Invoke waits for the UI thread.
            if (InvokeRequired)
                Invoke(new Action<RaDec>(CenterRaDec), raDec);
            else
                skyViewer.CenterOn(raDec.Ra.Rads, raDec.Dec.Rads);
        }

        #endregion

        #region StatusMessageView

        /// <summary>
        /// Create a new notification (Async) and provide a handle for the caller
        /// </summary>
        public void CreateNotification(string message, out int handle)
        {
            // The handle is taken atomically on the calling thread. Because DoInvoke uses the
            // synchronous Invoke, the box is in the dictionary before this method returns.
            int newHandle = lastNotificationHandle.IncrementAndGet();
            handle = newHandle;
            DoInvoke(() =>
            {
                var msgBox = new ThemedMessageBox()
                {
                    Message = message,
                    Caption = "SELMENEX Activity Notification"
                };
                msgBox.SetIconType(MessageBoxIcon.Asterisk);
                msgBox.Owner = this;
                msgBox.StartPosition = FormStartPosition.CenterParent;
                // Handles come from an incrementing counter, so Add never meets an existing key.
                notifications.Add(newHandle, msgBox);
                msgBox.Show();
            });
        }

        /// <summary>
        /// Update a message associated with a notification
        /// </summary>
        /// <param name="handle">Notification handle provided by CreateNotification</param>
        /// <param name="message">New message</param>
        public void ModifyNotification(int handle, string message)
        {
            // An unknown or already destroyed handle is ignored.
            DoInvoke(() =>
            {
                if (notifications.TryGetValue(handle, out ThemedMessageBox msgBox))
                {
                    msgBox.Message = message;
                }
            });
        }

        /// <summary>
        /// Closes every open notification.
        /// </summary>
        public void DestroyAllNotifications()
        {
            DoInvoke(() =>
            {
                // The keys are copied first, because DestroyNotification removes entries. On the
                // UI thread each nested DoInvoke runs inline.
                var keys = notifications.Keys.ToList();
                foreach (var key in keys)
                {
                    DestroyNotification(key);
                }
                notifications.Clear();
            });
        }

        /// <summary>
        /// Destroy the active notification
        /// </summary>
        /// <param name="handle">Notification handle</param>
        public void DestroyNotification(int handle)
        {
            DoInvoke(() =>
            {
                if (notifications.TryGetValue(handle, out ThemedMessageBox msgBox))
                {
                    // Errors from Close are swallowed, and Dispose runs in any case before the
                    // entry is removed. An unknown handle does nothing.
                    try
                    {
                        msgBox.Close();
                    }
                    catch (Exception )
                    { }
                    finally
                    {
                        msgBox.Dispose();
                    }
                    notifications.Remove(handle);
                }
            });
        }

        #endregion

        #region Context Menu Helpers

        /// <summary>
        /// Helper to keep invokes in one place
        /// </summary>
        private void DoInvoke(Action action)
        {
            // Invoke is synchronous: an off-thread caller blocks until the UI thread has run the
            // action. On the UI thread the action runs at once.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Stlyizes the input as a side bar button
        /// </summary>
        private void _StyleControl(Control c)
        {
            // Every menu item starts at 200 by 50 px with right-aligned text and 10 px right
            // padding. Callers may change these afterwards.
            c.Height = 50;
            c.Width = 200;
            c.BackColor = SelmenexUI.Secondary;
            c.ForeColor = SelmenexUI.Primary;
            c.Font = new Font("Helvetica", 12, FontStyle.Bold);

            // Only Label and Button get the alignment. Other control types keep their own.
            if (c is Label)
                (c as Label).TextAlign = ContentAlignment.MiddleRight;
            else if (c is Button)
                (c as Button).TextAlign = ContentAlignment.MiddleRight;

            var pad = c.Padding;
            pad.Right = 10;
            c.Padding = pad;
        }

        /// <summary>
        /// Styles input as a selectable option (a flat button with an appearance)
        /// </summary>
        private void _StyleSelectable(Control c)
        {
            _StyleControl(c);

            // Hover gives buttons a 2 px border in the tertiary color. Other controls get a
            // background 10% lighter. Both get tertiary text.
            c.MouseEnter += (o, e) =>
            {
                if(c is Button)
                {
                    (c as Button).FlatAppearance.BorderSize = 2;
                    (c as Button).FlatAppearance.BorderColor = SelmenexUI.Tertiary;
                }
                else
                {
                    c.BackColor = ControlPaint.Light(SelmenexUI.Secondary, 0.1f);
                }
                
                c.ForeColor = SelmenexUI.Tertiary;
            };

            // Leaving removes the button border and restores the secondary background and primary
            // text.
            c.MouseLeave += (o, e) =>
            {
                if (c is Button)
                    (c as Button).FlatAppearance.BorderSize = 0;

                c.BackColor = SelmenexUI.Secondary;
                c.ForeColor = SelmenexUI.Primary;
            };
        }

        /// <summary>
        /// Builds a slider item that reports each new value to valueChanged.
        /// </summary>
        private LabeledSlider _CreatePopUpListSlider(string text, int min, int max, int inc, int value, Action<int> valueChanged)
        {
            // An object initializer assigns in written order, so Minimum and Maximum are set
            // before Value.
            LabeledSlider ls = new LabeledSlider()
            {
                Label = text,
                Minimum = min,
                Maximum = max,
                Value = value
            };

            ls.ValueChanged += (o, e) => valueChanged(ls.Value);

            // Styling sets the size to 200 by 50; the width is set again below.
            _StyleSelectable(ls);

            ls.Width = 200;
            ls.Padding = new Padding(5);

            return ls;
        }

        /// <summary>
        /// Helpers to create pop up list menu items
        /// </summary>
        private Button _CreatePopUpListButton(string text, Action onClick)
        {
            // The item's own handler was attached first, so it runs before the menu is disposed.
            Button b = _CreatePopUpListNoCloseButton(text, onClick);

            // Destroy the main control - causes the pop-up menu to close
            b.Click += (o, e) => _popUpMenu.Dispose();
            // Disposing _popUpMenu closes the whole pop-up menu. The NoClose variants keep it open for
            // repeated use, such as Stop Mount, focuser moves and Show All Sky.
            return b;
        }

        /// <summary>
        /// Read-only rows are 30 px high. They get no hover styling, because _StyleSelectable is
        /// not applied.
        /// </summary>
        private Label _CreatePopUpListLabel(string text)
        {
            return new Label()
            {
                Text = text,
                Height = 30,
                Width = 200,
                BackColor = SelmenexUI.Secondary,
                ForeColor = SelmenexUI.Primary,
                Font = new Font("Helvetica", 8f, FontStyle.Bold),
                Padding = new Padding(2),
                TextAlign = ContentAlignment.MiddleCenter,
                BorderStyle = BorderStyle.FixedSingle
            };
        }

        /// <summary>
        /// Builds a flat, styled button. The click action is optional, and a null action attaches
        /// no Click handler.
        /// </summary>
        private Button _CreatePopUpListNoCloseButton(string text, Action onClick)
        {
            Button b = new Button()
            {
                Text = text,
                FlatStyle = FlatStyle.Flat
            };
            _StyleSelectable(b);

            b.FlatAppearance.BorderSize = 0;
            if (onClick != null)
                b.Click += (o, e) => onClick();

            return b;
        }

        /// <summary>
        /// Press-and-hold variant: the press starts an action and the release stops it. No Click
        /// action is attached.
        /// </summary>
        private Button _CreatePopUpListNoCloseButton(string text, Action onMouseDown, Action onMouseUp)
        {
            Button b = _CreatePopUpListNoCloseButton(text, null);
            if (onMouseDown != null)
                b.MouseDown += (o, e) => onMouseDown();
            if (onMouseUp != null)
                b.MouseUp += (o, e) => onMouseUp();

            return b;
        }

        /// <summary>
        /// Builds a styled checkbox with its box and text aligned right.
        /// </summary>
        private CheckBox _CreatePopUpListCheckbox(string text, bool isChecked, Action<bool> checkChanged)
        {
            CheckBox cbx = new CheckBox();
            _StyleSelectable(cbx);
            cbx.Checked = isChecked;
            cbx.CheckAlign = ContentAlignment.MiddleRight;
            cbx.TextAlign = ContentAlignment.MiddleRight;
            cbx.Text = text;
            // Checked is set before this subscription, so the starting value does not fire
            // checkChanged.
            cbx.CheckedChanged += (o, e) => checkChanged(cbx.Checked);
            return cbx;
        }

        /// <summary>
        /// Adds a hover menu on top of the styling from _StyleSelectable.
        /// </summary>
        private void _SetupMenuControl(Control c)
        {
            _StyleSelectable(c);

            // Each mouse enter throws away the old menu and builds a new one. Its items reflect
            // connection and mount state at that moment.
            c.MouseEnter += (o, e) =>
            {
                if(_popUpMenu != null)
                    _popUpMenu.Dispose();

                // The menu opens 2 px right of the label and level with it. The bar's y offset is
                // included.
                _popUpMenu = new FancyVerticalFlowControl(_GetMenuItems(c))
                {
                    Location = new Point(c.Location.X + c.Width + 2, panelLeftBar.Location.Y + c.Location.Y),
                    Parent = this
                };
                // Keeps the menu 50 px above the window bottom. Example: a 682 px window with the
                // menu at y = 157 gives a height of at most 475. Width is left effectively
                // unbounded.
                _popUpMenu.MaximumSize = new Size(10000, Height - _popUpMenu.Location.Y - 50);
                _popUpMenu.BringToFront();

                _popUpMenu.BackColor = SelmenexUI.Secondary;
                // The menu is locked while the pointer is on the label and unlocked on leave.
                _popUpMenu.SetLocked(true);
            };

            c.MouseLeave += (o, e) =>
            {
                _popUpMenu.SetLocked(false);
            };
        }

        /// <summary>
        /// Builds the pop-up items for one menu label. The label is matched by reference, and the
        /// items depend on live state.
        /// </summary>
        private List<Control> _GetMenuItems(Control c)
        {
            List<Control> items = new List<Control>();

            if (c.Equals(labelConnect))
            {
                // Disconnected offers the three connection modes. Connected offers Disconnect.
                // Searching offers Cancel, which calls Disconnect.
                if (SELMENEX.Connection.Status == ConnectionStatus.Disconnected)
                {
                    items.Add(_CreatePopUpListButton("Mount USB", () => SELMENEX.Connection.Connect(Services.ConnectionMode.Usb)));
                    items.Add(_CreatePopUpListButton("Hand Controller", () => SELMENEX.Connection.Connect(Services.ConnectionMode.Ip)));
                    items.Add(_CreatePopUpListButton("WiFi", _ConnectViaWifi));
                }
                else if (SELMENEX.Connection.Status == ConnectionStatus.Connected)
                {
                    items.Add(_CreatePopUpListButton("Disconnect", _Disconnect));
                }
                else if (SELMENEX.Connection.Status == ConnectionStatus.Searching)
                {
                    items.Add(_CreatePopUpListButton("Cancel", SELMENEX.Connection.Disconnect));
                }
            }
            else if (c.Equals(labelFindTargets))
            {
                items.Add(_CreatePopUpListButton("Local Database", _ShowFindTargetsForm));
                items.Add(_CreatePopUpListButton("SIMBAD Online", _ShowFindTargetsOnlineForm));
                items.Add(_CreatePopUpListButton("GoTo RA/Dec", _ShowGoToRaDecForm));
            }
            else if (c.Equals(labelAlignment))
            {
                // An aligned mount gets model actions. Otherwise the only item opens the alignment
                // selection panel.
                if(SELMENEX.Mount.IsAligned())
                {
                    items.Add(_CreatePopUpListButton("View Pointing Model", _viewPointingModel));
                    // ASPA is listed only until it has completed, and never for a Fork mount type.
                    if (!_mountAlignmentHelper.AspaCompleted && SELMENEX.Mount.PointXP.MountType != Services.Mount.AlignmentModelXpExtendedInfo.MountTypes.Fork)
                        items.Add(_CreatePopUpListButton("Perform ASPA", _performAspa));
                    items.Add(_CreatePopUpListButton("Add Reference(s)", () => _BeginAlignment(Services.Mount.AlignmentTypes.Add)));
                    items.Add(_CreatePopUpListButton("Sync on Object", () => _BeginAlignment(Services.Mount.AlignmentTypes.Sync)));
                    items.Add(_CreatePopUpListButton("Save Alignment", _SaveAlignment));
                    items.Add(_CreatePopUpListButton("Save Alignment and Park Mount", () => _BeginAlignment(Services.Mount.AlignmentTypes.Park)));
                    items.Add(_CreatePopUpListButton("Delete Alignment", () => _mountAlignmentHelper.DeleteAlignment()));
                }
                else
                {
                    items.Add(_CreatePopUpListButton("Perform Alignment", () => ShowAlignmentForm()));
                }
            }
            else if (c.Equals(labelMountControls))
            {
                // A header row with the mount name in upper case and a larger font.
                Label mountName = _CreatePopUpListLabel(SELMENEX.Mount.Info.Name.ToUpper());
                mountName.Font = new Font("Futura", 12f, FontStyle.Bold);
                items.Add(mountName);


                if (SELMENEX.Mount.Info.HasBattery)
                {
                    // Voltage uses two decimals: 12.3456 shows as "12.35V". LOW is drawn red;
                    // every other level is green.
                    Label batteryInfo = this._CreatePopUpListLabel(SELMENEX.Mount.BatteryStatus.ChargeState + " at " + string.Format("{0:0.00}", SELMENEX.Mount.BatteryStatus.Voltage) + "V");
                    switch (SELMENEX.Mount.BatteryStatus.BatteryLevel)
                    {
                        case BatteryStatus.BATTERY_LEVEL.EXTERNAL:
                            batteryInfo.ForeColor = Color.LightGreen;
                            break;
                        case BatteryStatus.BATTERY_LEVEL.LOW:
                            batteryInfo.ForeColor = Color.Red;
                            break;
                        default:
                            batteryInfo.ForeColor = Color.LightGreen;
                            break;
                    }
                    items.Add(batteryInfo);
                }

                // Stays open after a click so Stop can be pressed repeatedly.
                items.Add(_CreatePopUpListNoCloseButton("Stop Mount", () => SELMENEX.Mount.Stop()));

                // Both forms go through _CheckOpenForm, so a second click reuses an already
                // visible form.
                items.Add(_CreatePopUpListButton("Slew Controls", () => _CheckOpenForm(ref _jogForm, new JogForm(), true)));

                items.Add(_CreatePopUpListButton("Configure Mount", () => _CheckOpenForm(ref _mountConfigForm, new MountConfigurationForm(), false)));

                // PEC training is offered only when the mount has PEC and is aligned.
                if (SELMENEX.Mount.Info.HasPec && SELMENEX.Mount.IsAligned())
                    items.Add(_CreatePopUpListButton("Train PEC", () => _CheckOpenForm(ref _pecTrainingForm, new PecTrainingForm(), false)));

                if (SELMENEX.Mount.Info.HasSwitches)
                {
                    items.Add(_CreatePopUpListButton("Goto Home",
                        () =>
                        {
                            // Each click creates and shows a new homing form owned by this one.
                            _homingForm = new HomingStatusForm();
                            _homingForm.Show(this);
                        })
                    );
                }

                if (SELMENEX.Mount.IsAligned())
                {
                    // The label reflects whether tracking was on when the menu was built.
                    if(SELMENEX.Mount.TrackingEnabled)
                        items.Add(_CreatePopUpListButton("Disable Tracking", () => SELMENEX.Mount.StopTracking()));
                    else
                        items.Add(_CreatePopUpListButton("Enable Tracking", () => SELMENEX.Mount.StartTrackingAndWait()));
                }
            }
            else if (c.Equals(labelFocuser))
            {
                // Kept in the field so timerRefresh can refresh the position while this menu is
                // shown.
                labelFocusPosition = this._CreatePopUpListLabel("Position: " + SELMENEX.Focuser.Position);
                items.Add(labelFocusPosition);

                // Holding the button moves at rate 3. Releasing calls MoveIn with 0.
                items.Add(_CreatePopUpListNoCloseButton("Move In", () => SELMENEX.Focuser.MoveIn(3), () => SELMENEX.Focuser.MoveIn(0)));
                items.Add(_CreatePopUpListNoCloseButton("Move Out", () => SELMENEX.Focuser.MoveOut(3), () => SELMENEX.Focuser.MoveIn(0)));

                items.Add(_CreatePopUpListButton("Control Panel", () => _CheckOpenForm(ref _focuserControlsForm, new FocuserControlsForm(), true)));

                items.Add(_CreatePopUpListButton("Calibration", () => _CheckOpenForm(ref _focuserCalibrationForm, new FocuserCalibrationForm(), false)));
            }
            else if (c.Equals(labelStarsense))
            {
                // Shows the accessory's centroid values as of when the menu was built.
                items.Add(_CreatePopUpListLabel("Center x: " + SELMENEX.StarSense.Status.xCentroid + ", y: " + SELMENEX.StarSense.Status.yCentroid));
   
                items.Add(_CreatePopUpListButton("Center Calibration", () => _BeginAlignment(Services.Mount.AlignmentTypes.StarSenseCalibrate)));
                items.Add(_CreatePopUpListButton("User Auto-Align Creation Tool", _CreateUserAutoAlign));
            }
            else if (c.Equals(labelGps))
            {
                // Coordinates are listed only while the GPS has a lock.
                items.Add(_CreatePopUpListLabel(SELMENEX.Gps.HasLock ? "Position Locked" : "Scaning..."));

                if (SELMENEX.Gps.HasLock)
                {
                    items.Add(_CreatePopUpListLabel("Latitude: " + Angle.FromDegs(SELMENEX.Gps.LatitudeDeg).ToDms()));
                    items.Add(_CreatePopUpListLabel("Longitude: " + Angle.FromDegs(SELMENEX.Gps.LongitudeDeg).ToDms()));
                }
            }
            else if (c.Equals(labelSkyViewer))
            {
                // Each toggle updates the chart and redraws it. Pwi4MainForm_FormClosing saves the
                // values.
                items.Add(_CreatePopUpListNoCloseButton("Show All Sky", () => skyViewer.ShowAllSky()));

                items.Add(_CreatePopUpListCheckbox("Solar System", skyViewer.ShowSolarSystemObjects, e => { skyViewer.ShowSolarSystemObjects = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Ra/Dec Grid", skyViewer.ShowRaDecGrid, e => { skyViewer.ShowRaDecGrid = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Alt/Azm Grid", skyViewer.ShowAltAzGrid, e => { skyViewer.ShowAltAzGrid = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("NGC Objects", skyViewer.ShowNgcObjects, e => { skyViewer.ShowNgcObjects = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Constellation", skyViewer.ShowConstellationLines, e => { skyViewer.ShowConstellationLines = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Labels", skyViewer.ShowLabels, e => { skyViewer.ShowLabels = e; skyViewer.Invalidate(); }));

                // This option is stored straight into settings. timerRefresh reads it to decide
                // whether to draw alignment markers.
                items.Add(_CreatePopUpListCheckbox("Alignment Refs", SELMENEX.Settings.SkyViewerAlignRefs, e => { SELMENEX.Settings.SkyViewerAlignRefs = e; }));

                items.Add(_CreatePopUpListCheckbox("Zenith", skyViewer.ShowZenith, e => { skyViewer.ShowZenith = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Stars", skyViewer.ShowStars, e => { skyViewer.ShowStars = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Meridian", skyViewer.ShowMeridian, e => { skyViewer.ShowMeridian = e; skyViewer.Invalidate(); }));

                items.Add(_CreatePopUpListCheckbox("Galactic Plane", skyViewer.ShowGalacticPlane, e => { skyViewer.ShowGalacticPlane = e; skyViewer.Invalidate(); }));

                // The range is 3 to 16, starting from the current limit truncated to an int.
                items.Add(_CreatePopUpListSlider("Faintest Mag", 3, 16, 1, (int)skyViewer.FaintestMag, v => { skyViewer.FaintestMag = v; skyViewer.Invalidate(); }));
            }
            else if (c.Equals(labelHelp))
            {
                // Help items open the help address, the manual file, or modal version and about
                // forms.
                items.Add(_CreatePopUpListButton("Pointing Model Help", _ShowPointingModelHelp));
                items.Add(_CreatePopUpListButton("SELMENEX Manual", () =>  Process.Start(Paths.DorrovanPwi.UserManualFilePath)));
                items.Add(_CreatePopUpListButton("Version History", _showVersionHistoryForm));
                items.Add(_CreatePopUpListButton("About", _showAboutForm));
            }
            else if (c.Equals(labelUtilities))
            {
                // Accessory search items appear only while the mount is connected and that
                // accessory is Disconnected.
                if (SELMENEX.Connection.Status == ConnectionStatus.Connected)
                {
                    if(SELMENEX.Connection.StarSenseStatus == ConnectionStatus.Disconnected)
                        items.Add(_CreatePopUpListButton("Connect StarSense", () => SELMENEX.Connection.SearchForStarSense()));
                    if (SELMENEX.Connection.FocuserStatus == ConnectionStatus.Disconnected)
                        items.Add(_CreatePopUpListButton("Connect Focuser", () => SELMENEX.Connection.SearchForFocuser()));
                    if (SELMENEX.Connection.GpsStatus == ConnectionStatus.Disconnected)
                        items.Add(_CreatePopUpListButton("Connect GPS", () => SELMENEX.Connection.SearchForGps()));
                }

                items.Add(_CreatePopUpListButton("Gamepad Setup...", _ShowGamepadConfig));
                items.Add(_CreatePopUpListButton("WiFi WLAN Config...", _ConfigureWlan));
                items.Add(_CreatePopUpListButton("Hot Keys", () => _CheckOpenForm(ref _hotKeyForm, new HotKeyForm(SelmenexHotKeys.GetHotKeys()), false)));
            }

            return items;
        }

        /// <summary>
        /// Slides the left bar on each fast tick.
        /// </summary>
        private void _updateLeftBar()
        {
            int step, open;
            Point p = this.PointToClient(Cursor.Position);

            // The hidden position leaves 5 px showing. A 170 px bar rests at x = -165.
            open = -panelLeftBar.Width + 5;

            // Unpinned, the bar moves 25 px per tick toward 0 while the pointer is within the
            // bar's width or a pop-up menu is alive. Otherwise it moves toward the hidden
            // position. From -165 it reaches 0 in 7 ticks, about 175 ms.
            if (!_pinLeftBar)
            {
                if (p.X < panelLeftBar.Width || _popUpMenu != null && !_popUpMenu.IsDisposed)
                    step = 25;
                else
                    step = -25;

                // Clamped at both ends, so the bar never overshoots 0 or the hidden position.
                if (panelLeftBar.Location.X + step > 0)
                    panelLeftBar.Location = new Point(0, 0);
                else if (panelLeftBar.Location.X + step < open)
                    panelLeftBar.Location = new Point(open, 0);
                else
                    panelLeftBar.Location = new Point(panelLeftBar.Location.X + step, 0);
            }
            else
                panelLeftBar.Location = new Point(0, 0);

            // The dots labels are repositioned so they follow the bar.
            _UpdateSearchingLabels();
        }
        #endregion

        /// <summary>
        /// A 1 px border marks the pinned state.
        /// </summary>
        private void buttonPinLeftBar_Click(object sender, EventArgs e)
        {
            _pinLeftBar = !_pinLeftBar;
            buttonPinLeftBar.FlatAppearance.BorderSize = _pinLeftBar ? 1 : 0;
        }

        /// <summary>
        /// Bar motion and the connect pulse share the 25 ms timer.
        /// </summary>
        private void timerFast_Tick(object sender, EventArgs e)
        {
            _updateLeftBar();
            _PulseConnectLabel();
        }

        /// <summary>
        /// Rebuilds the option list from scratch on every opening.
        /// </summary>
        private void _UpdateAlignmentSelectionMenu()
        {
            flowLayoutPanelAlignOptions.Controls.Clear();
            // The theme is applied first, then the background is forced back to the secondary
            // color.
            WinFormsThemer.ApplyTheme(_alignSelectionPanel);
            _alignSelectionPanel.BackColor = SelmenexUI.Secondary;

            _CreateAlignOption("Manual Alignment", "Manually slew the telescope to selected targets, centering each target in the telescope.", Services.Mount.AlignmentTypes.Manual);

            // Quick Align is offered only for an IsGem mount. The StarSense options appear for any
            // status other than Disconnected, including Searching.
            if (SELMENEX.Mount.Info.IsGem)
                _CreateAlignOption("Quick Align", "A zero star alignment, only requiring the mount to be moved to the home position.", Services.Mount.AlignmentTypes.QuickStar);

            if (SELMENEX.Connection.StarSenseStatus != ConnectionStatus.Disconnected)
            {
                _CreateAlignOption("StarSense Auto Alignment", "Use Dorrovan's StarSense technology to automatically align your mount.", Services.Mount.AlignmentTypes.StarSenseAuto);
                _CreateAlignOption("StarSense Manual Alignment", "Use Dorrovan's StarSense technology to manually align your mount. Alignment points will be manually selected.", Services.Mount.AlignmentTypes.StarSenseManual);
            }

            // Last Alignment appears only when the mount reports a previous alignment. Load
            // Alignment is always listed.
            if (SELMENEX.Mount.WasAligned())
            {
                _CreateAlignOption("Last Alignment", "If your mount's tripod hasn't moved since your previous alignment, select this option to reload your previous mount model.", Services.Mount.AlignmentTypes.Load);
            }

            _CreateAlignOption("Load Alignment", "Load a previously saved alignment. Requires syncing on one star.", Services.Mount.AlignmentTypes.LoadModel);

            if (SELMENEX.Mount.Info.CanDoWedge)
            {
                CheckBox cbx = new CheckBox()
                {
                    Text = "Wedge Enabled",
                    Font = new Font("Helvetica", 12f, FontStyle.Bold),
                    ForeColor = SelmenexUI.Primary,
                    Checked = SELMENEX.Settings.LastAlignUsedWedge,
                    Padding = new Padding(3)
                };

                // Every option click reads this setting through BeginAlignment. The setting is not
                // saved to disk here.
                cbx.CheckedChanged += (o, e) => SELMENEX.Settings.LastAlignUsedWedge = cbx.Checked;

                // Styling after the initializer replaces its font and sets the size to 200 by 50.
                _StyleControl(cbx);
                flowLayoutPanelAlignOptions.Controls.Add(cbx);
            }
        }

        private void _CreateAlignOption(string name, string description, Services.Mount.AlignmentTypes alignType)
        {
            // Sized from the panel: one eighth of its height and 90% of its width. For the
            // designer's 365 by 242 panel that is 328 by 30.
            Button b = new Button()
            {
                Text = name,
                AutoSize = false,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Helvetica", 12f, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                Height = flowLayoutPanelAlignOptions.Height / 8 ,
                Width = (int)(flowLayoutPanelAlignOptions.Width * 0.9),
                BackColor = ControlPaint.Light(SelmenexUI.Secondary, 0.1f),
                ForeColor = SelmenexUI.Primary,
                Margin = new Padding(0, 5, 0, 0)
            };

            b.FlatAppearance.BorderSize = 0;
            b.MouseEnter += (o, e) =>
            {
                // Hover lightens the button's current color and grows it by 10%, so 328 by 30
                // becomes 360 by 33.
                b.BackColor = ControlPaint.Light(b.BackColor, 0.1f);
                b.ForeColor = SelmenexUI.Tertiary;

                b.Height = (int)(b.Height * 1.1);
                b.Width = (int)(b.Width * 1.1);

                // The previous description label is disposed, and a new one is placed right after
                // this button.
                if (_infoLabel != null)
                    _infoLabel.Dispose();
                _infoLabel = new Label()
                {
                    Text = description,
                    ForeColor = SelmenexUI.Primary,
                    BackColor = b.BackColor,
                    AutoSize = true,
                    Font = new Font("Helvetica", 10f, FontStyle.Bold),
                    Margin = new Padding(0),
                    Padding = new Padding(3)
                };
                _infoLabel.Width = b.Width;

                int ind = flowLayoutPanelAlignOptions.Controls.IndexOf(b);
                // Add appends at the end; SetChildIndex then moves the label to the slot after the
                // button.
                flowLayoutPanelAlignOptions.Controls.Add(_infoLabel);
                flowLayoutPanelAlignOptions.Controls.SetChildIndex(_infoLabel, ind + 1);
            };

            // The size is recomputed from the panel, not restored from before the hover. The label
            // is removed here and disposed at the next hover.
            b.MouseLeave += (o, e) =>
            {
                b.BackColor = ControlPaint.Light(SelmenexUI.Secondary, 0.1f);
                b.ForeColor = SelmenexUI.Primary;
                b.Width = (int)(flowLayoutPanelAlignOptions.Width * 0.9);
                b.Height = flowLayoutPanelAlignOptions.Height / 8;

                flowLayoutPanelAlignOptions.Controls.Remove(_infoLabel);
            };

            // The panel hides only when the alignment actually started. A refused GPS check leaves
            // it open.
            b.Click += (o, e) =>
            {
                if (BeginAlignment(alignType, SELMENEX.Settings.LastAlignUsedWedge))
                    _alignSelectionPanel.Hide();
            };

            flowLayoutPanelAlignOptions.Controls.Add(b);
        }

        private void buttonChangeLocation_Click(object sender, EventArgs e)
        {
            // While GPS is connected and enabled, the location cannot be edited. The using block
            // disposes the form either way.
            using (var form = new LocationSettingsForm())
            {
                if (SELMENEX.Connection.GpsStatus == PWI4Core.Services.ConnectionStatus.Connected && checkBoxEnableGps.Checked)
                    ThemedMessageBox.Show("Cannot change location when using GPS", "GPS Connected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                { 
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog(this);
                }
            }
        }

        private void buttonChangeTime_Click(object sender, EventArgs e)
        {
            // On Windows, opens the platform's date and time settings applet. Elsewhere the button
            // does nothing.
            if (Platform.IsWindows)
            { 
                Process.Start("timedate.cpl");
            }
        }

        /// <summary>
        /// Fills the Review Time and Location panel. It is called every refresh tick but works only
        /// while the selection panel is visible.
        /// </summary>
        private void _UpdateTimeLocationPanel()
        {
            if (!_alignSelectionPanel.Visible)
                return;

            // The GPS checkbox is shown only while a GPS is connected.
            if (SELMENEX.Connection.GpsStatus == ConnectionStatus.Connected)
                checkBoxEnableGps.Show();
            else
                checkBoxEnableGps.Hide();

            if (SELMENEX.Connection.GpsStatus == ConnectionStatus.Connected && checkBoxEnableGps.Checked)
            {
                // Without a lock, all three location labels show the searching text.
                if (SELMENEX.Gps.HasLock)
                {
                    labelLatitude.Text = Angle.FromDegs(SELMENEX.Gps.LatitudeDeg).ToDms(SexagesimalFormat.Latitude);
                    labelLongitude.Text = Angle.FromDegs(SELMENEX.Gps.LongitudeDeg).ToDms(SexagesimalFormat.Longitude);
                    labelNearLocation.Text = SiteLocation.ClosestSiteDescription(SELMENEX.Gps.LatitudeDeg, SELMENEX.Gps.LongitudeDeg);
                }
                else
                    labelNearLocation.Text = labelLongitude.Text = labelLatitude.Text = "GPS Searching...";
            }
            else
            {
                // Copy updates from the mount.  This occurs because we will send GPS lat/long to the mount
                // in the initial alignment case
                labelLatitude.Text = Angle.FromDegs(SELMENEX.Mount.LatestStatus.LatitudeDegsNorth).ToDms(SexagesimalFormat.Latitude);
                // Without GPS, latitude and longitude come from the mount's status, while the
                // nearby site comes from settings.
                labelLongitude.Text = Angle.FromDegs(SELMENEX.Mount.LatestStatus.LongitudeDegsEast).ToDms(SexagesimalFormat.Longitude);
                labelNearLocation.Text = SiteLocation.ClosestSiteDescription(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast);
            }
            // Local time and zone come from the computer's clock and time zone.
            labelLocalTime.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
            labelTimezone.Text = TimeZoneInfo.Local.DisplayName;
        }

        #region PwiDorrovanSkinForm_Events

        /// <summary>
        /// Closes the alignment selection panel without starting anything.
        /// </summary>
        private void buttonExitPerformAlign_Click(object sender, EventArgs e)
        {
            _alignSelectionPanel.Hide();
        }

        #endregion

        #region Alignment View Functions

        /// <summary>
        /// The handler runs once per 250 ms refresh tick until Reset clears it.
        /// </summary>
        public void SetPeriodicEventHandler(Action handler)
        {
            _PeriodicAlignmentEventHandler = handler;
        }

        /// <summary>
        /// The listener gets every sky chart click until Reset clears it.
        /// </summary>
        public void SetTargetSelectedListener(Action<string, RaDec> handler)
        {
            _SkyViewerTargetSelectedHandler = handler;
        }

        /// <summary>
        /// Reset hides the title again.
        /// </summary>
        public void SetTitle(string title)
        {
            labelAlignTitle.Text = title;
            labelAlignTitle.Show();
        }

        /// <summary>
        /// The step view lives in column 0, row 1, the 100% row between the title and the buttons.
        /// The old view is removed but not disposed. A null argument just clears the cell.
        /// </summary>
        public void SetView(Control c)
        {
            Control oldView;
            oldView = tableLayoutPanelAlignStep.GetControlFromPosition(0, 1);

            if (oldView != null)
                tableLayoutPanelAlignStep.Controls.Remove(oldView);

            if (c != null)
            {
                tableLayoutPanelAlignStep.Controls.Add(c, 0, 1);
                c.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Wraps a plain message in a SimpleTextAlignPanel.
        /// </summary>
        public void SetView(string message)
        {
            SetView(new SYNORO.Controls.AlignmentPanels.SimpleTextAlignPanel(message));
        }

        /// <summary>
        /// Reuses or opens the free-floating jog form for the current alignment step.
        /// </summary>
        public void SetSlewControlValid(bool useSlowSpeeds)
        {
            _CheckOpenForm(ref _jogForm, new JogForm(), true);
            // Places the jog form 10 px left of the alignment panel. Example: a panel at screen x
            // 700 and a 250 px form give x = 440.
            var pt = this.PointToScreen(tableLayoutPanelAlignment.Location);
            _jogForm.Location = new Point(pt.X - _jogForm.Width - 10, pt.Y);
            // Rate 6 when slow speeds are asked for, otherwise 9.
            _jogForm.SetRate(useSlowSpeeds ? 6 : 9);

            // Make the jog form hard to close
            _jogForm.FormClosing += (o, e) => e.Cancel = lockJogForm;
            // From here the jog form refuses to close until Reset clears the flag.
            lockJogForm = true;
        }

        /// <summary>
        /// Sets the left step button's text and action and shows it; Reset hides it again.
        /// </summary>
        public void SetLeftButton(string text, Action action)
        {
            buttonLeftAlignStep.Text = text;
            leftButtonClick = action;
            buttonLeftAlignStep.Show();
        }

        /// <summary>
        /// Like SetLeftButton, for the right step button.
        /// </summary>
        public void SetRightButton(string text, Action action)
        {
            buttonRightAlignStep.Text = text;
            rightButtonClick = action;
            buttonRightAlignStep.Show();
        }

        /// <summary>
        /// Draws the suggested targets on the chart. Reset clears the list.
        /// </summary>
        public void ShowSuggestTarget(List<SkyObject> targets)
        {
            skyViewer.SuggestedTargets = targets;
            skyViewer.Invalidate();
        }

        /// <summary>
        /// Makes the info panel refresh at once instead of waiting for the next tick.
        /// </summary>
        public void ForceUpdateAlignmentInfo()
        {
            alignmentInfoPanel.ForceUpdateUI();
        }

        /// <summary>
        /// 'Blank' the align view panel, removing all request from the current
        /// panel for attention.  Useful for cancelling button requests when
        /// moving between align views.
        /// </summary>
        public void Reset()
        {
            // The two Click handlers attach once. They call whatever action the fields hold, so
            // SetLeftButton and SetRightButton can retarget the buttons without adding handlers.
            if(!alignmentViewInitialized)
            {
                alignmentViewInitialized = true;

                // These get set when the slew panel is shown
                buttonLeftAlignStep.Click += (o, e) =>
                {
                    leftButtonClick?.Invoke();
                };
                buttonRightAlignStep.Click += (o, e) =>
                {
                    rightButtonClick?.Invoke();
                };
            }

            // Clears every hook an alignment step can set: handlers, buttons, title, view and
            // suggested targets.
            _PeriodicAlignmentEventHandler = null;
            _SkyViewerTargetSelectedHandler = null;
            leftButtonClick = null;
            rightButtonClick = null;
            buttonRightAlignStep.Hide();
            buttonLeftAlignStep.Hide();
            labelAlignTitle.Hide();
            SetView((Control)null);
            skyViewer.SuggestedTargets.Clear();
            skyViewer.Invalidate();

            // The lock is cleared first, because otherwise the jog form's FormClosing handler
            // would cancel this Close.
            if (_jogForm != null)
            {
                lockJogForm = false;
                _jogForm.Close();
            }
        }

        #endregion
    }
}
