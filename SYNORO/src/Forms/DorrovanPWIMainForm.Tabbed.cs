/*
 * Drives the main window of a telescope mount control program. The constructor sets up logging,
 * loads settings through SELMENEX and configures the sky chart. After that, the designer's 250 ms
 * timerRefresh calls timerRefresh_Tick, which pumps SELMENEX.MountService, reads the joystick and
 * copies mount, alignment, StarSense and focuser state into the controls. Button and menu handlers
 * pass commands to SELMENEX.MountService or to a MountAlignmentHelper. The alignment state that
 * helper reports on each tick decides which groups are enabled and how sky-chart clicks behave.
 * Several button texts ("Connect"/"Reconnect"/"Disconnect", "Enable Tracking") are written by the
 * tick and read back by the click handlers as state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PWI4Core;
using PWI4Core.Config;
using PWI4Core.Services.Mount;
using SYNORO.Properties;
using PWLib;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLib.Drawing;
using PWLib.Forms;
using PWLib.Maths;
using PWLibForms;
using PWLibForms.Forms;
using PWLibForms.Controls;
using PWI4Core.Services;
using PXPLibWF;
using System.Drawing;
using PWI4Core.Hardware;
using System.Linq.Expressions;
using PWLib.Astro.UnitTests;

namespace SYNORO.Forms {
	public partial class DorrovanPWIMainForm : Form {
		/// <summary>
		/// These child forms are created once, in the constructor or CreateChildForms, and then
		/// reused by Show and Hide for the life of the main form. Handlers therefore expect the
		/// fields to be non-null after construction.
		/// </summary>
		private FindTargetForm _findTargetForm;
		private NotificationForm _notificationForm;
		private SelectedTargetForm _selectedTargetForm;
		private NLogForm _nlogForm;
		private PointXP6MainForm _pxpForm;
		private HomingStatusForm _homingForm;
		private CommStatsForm _commStatsForm;
		private AlignMountWizard_AddCalPointFromImageForm _addCalPointFromImageForm;
		private SetMountEncodersForm _setMountEncodersForm;
		private GuiderForm _guiderForm;
		private AlignMountWizard_StartForm _startAlignForm;
		private MountConfigurationForm _mountConfigForm;
		private MountAlignmentHelper _mountAlignmentHelper;
		/// <summary>
		/// Set only when SELMENEX.LoadSettings reports failure. Pwi4MainForm_Shown reads it so the
		/// location dialog opens once the main window is on screen, not during construction.
		/// </summary>
		private bool _showSettingsAtStartup = false;
		/// <summary>
		/// SetSkyChartBehavior clears this on every tick while an alignment runs and sets it again
		/// otherwise. skyViewer_SkyViewerMouseClick checks it before filling and showing the
		/// selected-target popup.
		/// </summary>
		private bool _enableSelectedTargetForm = true;
		/// <summary>
		/// Starts true, so a window that has never connected shows "Connect". Each tick sets it
		/// false while connected, and explicit disconnects set it true. If the link drops without a
		/// user request, the tick therefore labels the button "Reconnect", and the click handler
		/// then calls Reconnect instead of Connect.
		/// </summary>
		private bool _userRequestedDisconnect = true;

		// Constructor.
		public DorrovanPWIMainForm() {
			// Must run first, because every following step reads or changes designer-created
			// controls.
			InitializeComponent();

			// Comm logging at Trace level is set up before settings load and SELMENEX.Initialize, so
			// it covers everything that follows.
			var consoleLogFilePath = LogUtil.SetupFileLogging( Paths.DorrovanPwi.LogFile( "DorrovanComm.log" ), NLog.LogLevel.Trace, "*");

			// Set some defaults.
			WinFormsThemer.ApplyTheme(tabControlSmall);
			// The focuser tab starts hidden. timerRefresh_Tick adds it back whenever the mount
			// service reports a detected focuser.
			tabControlSmall.TabPages.Remove(tabPageFocuser);
			// The helper's IsAligning, AspaCompleted and IsAligningWithStarSense flags are polled
			// on every tick to lock and unlock parts of this form.
			this._mountAlignmentHelper = new MountAlignmentHelper(this);
			BrightStarCatalog.DefaultFilePath = Path.Combine(Paths.CurrentExecutableDir, @"data\BSC5ra");
			this.Text = Personality.AppNameShort;
			this.Text += " " + Personality.AppVersion;

			// The start form only collects the user's choice. It reports that choice through
			// BeginAlignmentClicked, which dispatches to the alignment helper.
			this._startAlignForm = new AlignMountWizard_StartForm() { Owner = this };		
			_startAlignForm.BeginAlignmentClicked = BeginAlignmentClicked;	// give the Form a callback into the main program
				
			this._mountConfigForm = new MountConfigurationForm() { Owner = this };			

			// Runs while buttonJog still holds its designer image, because that image is the
			// source for both recolored copies.
			FixJogButtonImage();

			// The timer is already enabled by InitializeComponent, but WinForms timer ticks arrive
			// only through the message loop. The constructor therefore finishes creating these
			// forms before the first tick or sky-chart click can use them.
			CreateChildForms();	// main slave forms off of this parent form
			CreateToolTips();

			// Turns the viewer's draw-time readout off. Only the debug menu's advanced-status item
			// turns it back on.
			ShowHideAdvancedStatus(false);

			// The handler is attached after InitializeComponent has already set the track bar, so
			// the next line copies the starting value into the label by hand.
			trackBarFocuserBacklash.ValueChanged += (o, e) => labelFocuserBacklashValue.Text = trackBarFocuserBacklash.Value.ToString();
			labelFocuserBacklashValue.Text = trackBarFocuserBacklash.Value.ToString();

			// A failed load only records that the location dialog is needed; startup continues
			// either way.
			var isSettingsLoaded = SELMENEX.LoadSettings();
			if (!isSettingsLoaded) {
				_showSettingsAtStartup = true;
			}

			// SetupSkyViewer reads the latitude and longitude from SELMENEX.Settings, so it runs
			// after the settings load.
			SELMENEX.Initialize();
			SetupSkyViewer();

			// The handler only writes the new target to the trace output.
			TargetManager.SelectedTargetChanged += TargetManager_SelectedTargetChanged;

			// Restores debug-menu visibility and the non-CGX option from settings. Assigning a
			// different Checked value raises CheckedChanged, whose handler writes the same value
			// back and calls TrySave.
			debugToolStripMenuItem.Visible = SELMENEX.Settings.EnableDebugMenu;
			enableNonCGXMountsToolStripMenuItem.Checked = SELMENEX.Settings.EnableNonCgxMounts;
		}

		/// <summary>
		/// base.OnShown raises the Shown event, so Pwi4MainForm_Shown and its welcome and settings
		/// dialogs run before the version check starts.
		/// </summary>
		protected override void OnShown( EventArgs e ) {
			base.OnShown( e );

			// Have to do this at a certain time to ensure a modal
			// dialog shows up on top of the SELMENEX form, not behind it.
			CheckForNewVersion();
		}

		/// <summary>
		/// A callback for the Form that allows us to tell this form
		/// when to start a new alignment
		/// </summary>
		/// <param name="type"></param>
		private void BeginAlignmentClicked( ALIGNMENT_METHOD type ) {
			// The wedge choice is copied into the mount info before the alignment routine starts,
			// so the chosen routine and the facing test below both see it.
			SELMENEX.MountService.Info.WedgeEnable = _startAlignForm.WedgeAlignEnabled;
			// An ALIGNMENT_METHOD value with no case here starts nothing, but the sky-chart facing
			// below is still updated.
			switch ( type ) {
				case ALIGNMENT_METHOD.MANUAL: _mountAlignmentHelper.RunManualAlignment(); break;
				case ALIGNMENT_METHOD.QUICK: _mountAlignmentHelper.RunQuickAlignment(); break;
				case ALIGNMENT_METHOD.STARSENSE_AUTOMATIC: _mountAlignmentHelper.RunStarSenseAutoAlignment( ); break;
				case ALIGNMENT_METHOD.STARSENSE_MANUAL: _mountAlignmentHelper.RunStarSenseManualAlignment(); break;
				case ALIGNMENT_METHOD.LAST_ALIGN: _mountAlignmentHelper.RunLoadAlignment( ); break;
			}

			// Chooses which way the chart faces. A GEM at latitude −33 faces south, a
			// wedge-mounted scope at +40 faces south, and a GEM at +40 with no wedge faces north.
			if ( ( SELMENEX.MountService.Info.IsGem && SELMENEX.MountService.PointXP.Latitude < 0 )
					|| ( SELMENEX.MountService.Info.WedgeEnable && SELMENEX.MountService.PointXP.Latitude > 0 ) )
				skyViewer.FaceSouth( );
			else
				skyViewer.FaceNorth( );
		}

		private void CheckForNewVersion() {
			// The pattern allows an optional "SELMENEX_:" prefix and matches each of major, minor and
			// build as a single digit.
			var versioningTracker = new Versioning("http://updates.example/updates/SELMENEX/", @"(?:SELMENEX_\:)?(?<major>\d)[\.|\:](?<minor>\d)[\.|\:](?<build>\d)");
			// The dialog appears only when the versioning check reports an update. Otherwise
			// startup continues silently.
			if (versioningTracker.UpdateAvailable( ) ) {
				var message = new ThemedMessageBox() {
					Message = "There is a new version of SELMENEX available, would you like to download it now?\n\n(Doing so will close SELMENEX)",
					Caption = "New Version Available"
				};
				message.SetIconType( MessageBoxIcon.Asterisk );

				message.AddButton( "Yes", DialogResult.OK );
				message.AddButton( "No", DialogResult.Cancel );

				// Setting the owner keeps the modal prompt above the main window, which is why the
				// check waits until OnShown.
				message.Owner = this;
				var result = message.ShowDialog( );
				if (result == DialogResult.OK) {
					Uri updateUri;
					// Only an absolute http or https address is passed to Process.Start, which
					// opens it in the default browser, and the program then closes itself. Any
					// other value leaves the program running and raises an error notification.
					if (Uri.TryCreate(versioningTracker.UpdateUrl, UriKind.Absolute, out updateUri)
						&& (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps)) {
						Process.Start(updateUri.AbsoluteUri);
						this.Close();
					}
					else {
						Notification.Error("The download link for the new version is not a valid web address");
					}
				}
			}
		}

		// Create the tool tips for the form
		private void CreateToolTips() {
			// The pointing-model button tooltip points users to the Help menu item that opens the
			// pointing-model information page.
			toolTipPointingModel.SetToolTip(buttonPointXP, "For help understanding the Pointing Model menus, select 'Pointing Model Information' from the Help menu");
			toolTipViaHC.SetToolTip(radioViaHandController, "Connect the bottom of the hand-controller to the PC via a USB or serial cable.");
			toolTipViaHC.SetToolTip(radioViaUsb, "Connect the mount to the PC directly via a USB cable.");
			toolTipViaHC.SetToolTip(radioViaWifi, "Connect the mount over a wireless connect. Verify that you're connected to the Dorrovan wireless network.");
		}

		// Show or hide any calulated verbose status
		private void ShowHideAdvancedStatus(bool isVisible) {
			// The only "advanced status" this form toggles is the sky viewer's draw-time display.
			this.skyViewer.ShowDrawTime = isVisible;
		}

		// Create the child forms
		private void CreateChildForms() {
			// Forms given this window as Owner stay above it and close with it. NLogForm is only
			// themed, not owned.
			this._notificationForm = new NotificationForm() { Owner = this };

			this._nlogForm = new NLogForm();
			WinFormsThemer.ApplyTheme(_nlogForm);

			this._findTargetForm = new FindTargetForm();
			// Find-target events route back here: selection moves the chart cursor, goto slews the
			// mount and model adds a point to the pointing model.
			_findTargetForm.RaDec2000Selected += _findTargetForm_RaDecSelected;
			_findTargetForm.GotoRaDec += _findTargetForm_GotoRaDec;
			_findTargetForm.ModelRaDec += _findTargetForm_ModelRaDec;
			_findTargetForm.VisibleChanged += _findTargetForm_VisibleChanged;
			_findTargetForm.Owner = this;

			// The selected-target popup's Goto and Add-to-model buttons call back into this form,
			// which uses the chart cursor and the mount status.
			this._selectedTargetForm = new SelectedTargetForm(this);
			_selectedTargetForm.GotoClicked += _skyChartTargetForm_GotoClicked;
			_selectedTargetForm.AddToModelClicked += _skyChartTargetForm_ModelClicked;

			 // FindHome handlers show this form, and timerRefresh_Tick hides it once neither axis
			 // reports homing. Its Stop button sends a plain mount stop.
			 _homingForm = new HomingStatusForm();
			_homingForm.StopClicked += _homingForm_StopClicked;

			this._addCalPointFromImageForm = new AlignMountWizard_AddCalPointFromImageForm() {
				Owner = this,
			};

			this._setMountEncodersForm = new SetMountEncodersForm() {
				Owner = this,
			};
			// The encoder form reports degrees; _setMountEncodersForm_SetPositionClicked converts
			// them before sending.
			_setMountEncodersForm.SetPositionClicked += _setMountEncodersForm_SetPositionClicked;

			this._commStatsForm = new CommStatsForm() {
				Owner = this,
			};

			this._guiderForm = new GuiderForm() {
				Owner = this,
			};
		}

		/// <summary>
		/// Keeps only one target panel on screen: opening the find-target form hides the sky-chart
		/// popup.
		/// </summary>
		void _findTargetForm_VisibleChanged( object sender, EventArgs e ) {
			if ( _findTargetForm.Visible ) {
				_selectedTargetForm.Hide();
			}
		}

		/// <summary>
		/// Each chained assignment sets a viewer property and the matching menu check mark to the
		/// same value, so the View menu starts in step with the chart.
		/// </summary>
		void SetupSkyViewer() {
			// Hook up skyviewer to location that the user last selected.
			skyViewer.ObserverLocation = LatLon.FromDegs(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast );

			// Make sure that we're displaying the right stars.
			solarSystemObjectsToolStripMenuItem.Checked = skyViewer.ShowSolarSystemObjects = true;
			raDecGridToolStripMenuItem.Checked = skyViewer.ShowRaDecGrid = false;
			altAzGridToolStripMenuItem.Checked = skyViewer.ShowAltAzGrid = false;
			nGOObjectsToolStripMenuItem.Checked = skyViewer.ShowNgcObjects = false;
			constelationsToolStripMenuItem.Checked = skyViewer.ShowConstellationLines = true;
			objectNamesToolStripMenuItem.Checked = skyViewer.ShowLabels = true;
			zenithToolStripMenuItem.Checked = skyViewer.ShowZenith = true;
			starsToolStripMenuItem.Checked = skyViewer.ShowStars = true;
			meridianToolStripMenuItem.Checked = skyViewer.ShowMeridian = true;
			skyViewer.ShowGalacticPlane = false;
			// With this true the chart follows the clock. The ±1 hour debug items switch it off
			// and freeze the chart at a chosen Julian day.
			skyViewer.UseCurrentJulianDay = true;
			skyViewer.MaxClickSnapRadius = 9.0;
			skyViewer.UseCircularMouseCursor = true;
			// Clicks below the horizon do not select a target.
			skyViewer.CanSelectTargetBelowHorizon = false;

			//Enable more stuff
			string dataDir = PathUtil.CombinePaths(Paths.CurrentExecutableDir, "data", "Ngc.csv");
			// Loads the NGC object list from the data folder next to the executable.
			skyViewer.LoadCsvObjects(dataDir);
		}

		/// <summary>
		/// Called on every tick. While an alignment runs, the popup is hidden and suppressed and
		/// arbitrary positions cannot be picked, so clicks reach the alignment helper as object
		/// picks only.
		/// </summary>
		public void SetSkyChartBehavior() {
			if (_mountAlignmentHelper.IsAligning) {
				_selectedTargetForm.Hide();
				_enableSelectedTargetForm = false;
				skyViewer.SelectTargetOnClick = true;
				skyViewer.CanSelectArbitraryPosition = false;
			}
			else {
				_enableSelectedTargetForm = true;
				skyViewer.SelectTargetOnClick = true;
				skyViewer.CanSelectArbitraryPosition = true;
			}
		}

		// Command the hardware to find its home position
		private void FindHomeCommon( ) {
			// The homing form appears right after the command. The tick closes it once both axes
			// report idle.
			SELMENEX.MountService.FindHome();
			_homingForm.Show(this);
		}

		// Show the find targets form which depends on mCurrentLocation.
		private void ShowFindTargetsForm( ) {
			_findTargetForm.Show();
		}

		/// <summary>
		/// Create and show the locations form where the user can specify the observer location.
		/// </summary>
		/// <param name="selectedPage"></param>
		static void ShowSettings(LocationSettingsForm.Page selectedPage = LocationSettingsForm.Page.Default) {
			// Modal and disposed by using, so each call builds a fresh dialog that reads current
			// settings.
			using (var settingsForm = new LocationSettingsForm()) {
				settingsForm.StartPosition = FormStartPosition.CenterParent;
				settingsForm.ShowDialog();
			}
		}

		/// <summary>
		/// This just recolors the joystick button image 
		/// the way most button images get colored by the form.
		/// </summary>
		void FixJogButtonImage() {
			// Both recolored copies are built once from the current image, with factors 0.90 and
			// 0.0. The handler swaps between them each time Enabled changes, so the designer image
			// is not shown again after the first change.
			var image = buttonJog.Image;
			var enabledImage = DrawUtil.RecolorImage(image, 0.90, 0.90, 0.90);
			var disabledImage = DrawUtil.RecolorImage(image, 0.0, 0.0, 0.0);

			buttonJog.EnabledChanged += (sender, e) => {
				if (buttonJog.Enabled) {
					buttonJog.Image = enabledImage;
				}
				else {
					buttonJog.Image = disabledImage;
				}
			};
		}

		/// <summary>
		/// This function is called when the user clicks the "mount settings" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonMountSettings_Click(object sender, EventArgs e) {
			// Opens the same location settings dialog that startup shows when settings fail to
			// load.
			ShowSettings();
		}

		/// <summary>
		/// This function is called when the user clicks the "find target" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFindTarget_Click(object sender, EventArgs e) {
			// Opens the find-target form, which also hides the sky-chart target popup through its
			// VisibleChanged handler.
			ShowFindTargetsForm();
		}

		/// <summary>
		/// This function is called when the mount connect button is pressed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonMountConnect_Click(object sender, EventArgs e) {
			// The button text is the connection state, kept by timerRefresh_Tick: "Connect" after
			// a user disconnect, "Reconnect" after an unrequested drop, and "Disconnect" while
			// connected.
			if ( buttonMountConnect.Text.Equals( "Connect" ) ) {
				labelMountConnectionStatus.ForeColor = Color.Yellow;
				labelMountConnectionStatus.Text = "Attempting to connect...";
				// Forces a repaint now, so the yellow status text shows before the Connect call
				// below runs on this thread.
				Update( );

				// Ensure user has a chance to read the WiFi warning message.
				var useSerial = false;
				var useWiFi = false;
				// Transport precedence: hand controller first, then WiFi, and USB otherwise.
				if ( radioViaHandController.Checked ) useSerial = true;
				if ( radioViaWifi.Checked ) {
					useWiFi = true;
					// The firewall warning appears once. The flag is cleared and saved right after
					// the dialog closes.
					if ( SELMENEX.Settings.ShowFireWallWarningMessage ) {
						var dlg = new FirewallWarningForm();
						dlg.ShowDialog();
						SELMENEX.Settings.ShowFireWallWarningMessage = false;
						SELMENEX.Settings.Save();
					}
				}

				// IsConnected is checked right after this call, so the prompts below appear only
				// when the connection comes up during the click.
				SELMENEX.MountService.Connect(useSerial ? ConnectionMode.THE_HAND_CONTROLLER : (useWiFi ? ConnectionMode.VIA_WIFI : ConnectionMode.VIA_USB));
				if ( SELMENEX.MountService.IsConnected ) {
					var message = new ThemedMessageBox() {
						Message = "Would you like to un-park your mount?",
						Caption = "Un-Park Mount"
					};
					message.SetIconType( MessageBoxIcon.Question );
					message.AddButton( "Un-Park", DialogResult.Yes );
					message.AddButton( "No", DialogResult.No );

					// The && means the un-park question appears only when the last session ended
					// parked. If there was no park, or the user answers No, the flag is cleared
					// and the alignment wizard opens instead.
					if (SELMENEX.Settings.MountWasParked && message.ShowDialog() == DialogResult.Yes) {
						SELMENEX.MountService.UnParkMount();
					}
					else {
						SELMENEX.Settings.MountWasParked = false;
						SELMENEX.Settings.Save();
						ShowAlignmentForm();
					}
				}
			}
			else if ( buttonMountConnect.Text.Equals( "Reconnect" ) ) {
				// "Reconnect" appears only after the link dropped without a user request, so it
				// reuses the previous connection.
				SELMENEX.MountService.Reconnect();
			}
			else {
				// MountWasParked survives only a real park, so the next connection offers to
				// un-park only in that case.
				if (SELMENEX.MountService.ParkState != MountService.PARK_STATE.PARKED)
					SELMENEX.Settings.MountWasParked = false;
				SELMENEX.Settings.Save();

				// Marks this drop as requested before disconnecting, so the tick labels the button
				// "Connect" rather than "Reconnect".
				_userRequestedDisconnect = true;
				// The alignment is deleted on every user disconnect, and forms that need a live
				// mount are hidden.
				this._mountAlignmentHelper.DeleteAlignment();
				SELMENEX.MountService.Disconnect();
				_jogForm?.Hide();
				_mountConfigForm?.Hide();
			}
		}

		/// <summary>
		/// This function is called when the user clicks the help-about menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			// Modal and disposed after it closes.
			using ( var aboutForm = new AboutForm() ) {
				aboutForm.StartPosition = FormStartPosition.CenterParent;
				aboutForm.ShowDialog();
			}
		}

		/// <summary>
		/// This function is called when the user clicks the file-notifications menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void notificationsToolStripMenuItem_Click(object sender, EventArgs e) {
			_notificationForm.Show();
		}

		/// <summary>
		/// This function is called periodically via a windows forms timer.
		/// It gets the latest status update from the mount and updates the GUI.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerRefresh_Tick(object sender, EventArgs e) {
			// ToLongTimeString uses the current culture's long time format, so the label's layout
			// depends on the system locale.
			labelUTC.Text = DateTime.UtcNow.ToLongTimeString();

			// Need to check every refresh to make sure skyChart's
			// visible buttons are up to date
			SetSkyChartBehavior();

			// Pump the mount
			SELMENEX.MountService.FormSafeLoop();

			// PolledJoystick uses the timer to read the joystick on this main GUI thread
			SELMENEX.Joystick.Update();

			//Updates observer loc in the skyviewer
			var loc = LatLon.FromDegs(SELMENEX.Settings.LatitudeDegsNorth, SELMENEX.Settings.LongitudeDegsEast);
			// Settings can change in the location dialog. The chart location is replaced and
			// redrawn only when latitude or longitude differ, not on every tick.
			if (skyViewer.ObserverLocation.Latitude != loc.Latitude || skyViewer.ObserverLocation.Longitude != loc.Longitude) {
				Trace.WriteLine("SkyViewer location changed!");
				skyViewer.ObserverLocation = loc;
				skyViewer.Invalidate();
			}

			// Snapshots taken once so the enable rules below all use the same state.
			var isAligned = SELMENEX.MountService.IsAligned();
			var isAligning = _mountAlignmentHelper.IsAligning;
			var status = SELMENEX.MountService.LatestStatus;

			// Hand controller or mount may have been disconnected
			// since last we checked. Update the UI.
			groupBoxTelescopeSetup.Enabled = !isAligning;
			// Movement, alignment and configuration need a live mount and are locked during an
			// alignment. Setup stays usable while disconnected so the user can connect.
			groupBoxMoveTelescope.Enabled = SELMENEX.MountService.IsConnected && !isAligning;
			groupBoxTelscopeAlignment.Enabled = SELMENEX.MountService.IsConnected && !isAligning;
			buttonConfiguration.Enabled = SELMENEX.MountService.IsConnected && !isAligning;

			// The transport can only be changed while disconnected.
			radioViaUsb.Enabled = radioViaWifi.Enabled = radioViaHandController.Enabled = !SELMENEX.MountService.IsConnected;
			// ASPA requires an existing alignment, runs once until the helper resets
			// AspaCompleted, and is never offered for ASYNC mount types.
			buttonASPA.Enabled = isAligned && !_mountAlignmentHelper.AspaCompleted && SELMENEX.MountService.PointXP.MountType != PointXPCore.MOUNT_TYPE.ASYNC;
			buttonAddStar.Enabled = isAligned;
			buttonFindTarget.Enabled = isAligned;
			buttonGotoHome.Enabled = SELMENEX.MountService.IsConnected && SELMENEX.MountService.Info.HasSwitches && isAligned;
			// The label follows IsAligned, and buttonAlignMount_Click tests IsAligned as well, so
			// the label and the action agree.
			buttonAlignMount.Text = isAligned ? "Delete Alignment" : "Perform Alignment";
			buttonParkMount.Enabled = isAligned;

			// check for a mount to finish parking
			if ( SELMENEX.MountService.ParkState == MountService.PARK_STATE.PARKED && SELMENEX.MountService.IsConnected ) {
				// make the user disconnect or cancel the park
				timerRefresh.Stop();
				// The timer was stopped just above because ShowDialog runs a nested message loop
				// in which ticks still fire. While ParkState stays PARKED, each tick would
				// otherwise open another copy of this prompt.
				var message = new ThemedMessageBox() {
					Message = "Mount is now parked, are you ready to disconnect?",
					Caption = "Mount parked"
				};
				message.SetIconType(MessageBoxIcon.Asterisk);
				message.AddButton( "Yes, disconnect", DialogResult.OK );
				message.AddButton( "No, cancel park", DialogResult.Cancel );
				if ( message.ShowDialog( ) == DialogResult.OK ) {
					_userRequestedDisconnect = true;
					SELMENEX.MountService.Disconnect();
				}
				else {
					// Declining keeps the connection and cancels the park.
					SELMENEX.MountService.CancelPark();
				}
				timerRefresh.Start();
			}

			// The StarSense calibrate button exists only while the accessory reports CONNECTED.
			if (SELMENEX.MountService.StarSenseStatus.connection == StarSenseStatus.CONNECTION.CONNECTED)
				buttonCalibrateStarSense.Show();
			else
				buttonCalibrateStarSense.Hide();

			// Pointing-model, jog and configuration windows are closed or hidden for the whole
			// alignment and cannot stay open alongside it.
			if ( isAligning ) {
				if ( _pxpForm != null && _pxpForm.Visible ) _pxpForm.Close();
				if ( _jogForm != null && _jogForm.Visible ) _jogForm.Hide();
				if ( _mountConfigForm != null && _mountConfigForm.Visible ) _mountConfigForm.Hide();
			}

			if (SELMENEX.MountService.IsConnected && SELMENEX.MountService.FocuserDetected ) {
				// While the focuser calibrates, only Abort and the progress display stay active;
				// Begin, manual moves and backlash are locked.
				buttonFocuserCalibBegin.Enabled = !SELMENEX.MountService.FocuserIsCalibrating;
				buttonFocuserCalibAbort.Enabled = SELMENEX.MountService.FocuserIsCalibrating;
				groupBoxFocuserControl.Enabled = !SELMENEX.MountService.FocuserIsCalibrating;
				groupBoxFocuserConfiguration.Enabled = !SELMENEX.MountService.FocuserIsCalibrating;

				// The "COMPLETE!" label shows only at exactly 100 percent.
				if (SELMENEX.MountService.FocuserPercentCalibrated == 100)
					labelFocuserCalibrationComplete.Show();
				else
					labelFocuserCalibrationComplete.Hide();

				// The designer leaves the bar's Maximum at the default of 100, so the percentage
				// maps directly onto it.
				progressBarCalib.Value = SELMENEX.MountService.FocuserPercentCalibrated;

				// Position and backlash are refreshed on every tick while a focuser is present.
				labelFocuserPosition.Text = SELMENEX.MountService.FocuserPosition.ToString();
				labelFocuserConnected.Show();
				labelFocuserConnected.ForeColor = Color.LightGreen;

				// Only load the backlash value if the user's not already got the UI control focused
				// because if the user's using the control but we're constantly updated from the
				// periodic refresh it makes the control wiggle around because it changes its value
				if (!trackBarFocuserBacklash.ContainsFocus)
					trackBarFocuserBacklash.Value = SELMENEX.MountService.FocuserBacklash;
			}
			else {
				// hide the tab when there's no focus motor
				if (tabControlSmall.TabPages.Contains(tabPageFocuser))
					tabControlSmall.TabPages.Remove(tabPageFocuser);

				// The block at the end of the tick adds the tab back whenever FocuserDetected is
				// true, whatever the connection state.
				labelFocuserConnected.Hide();
			}

			if (!SELMENEX.MountService.IsConnected && isAligning) {
				// A lost connection during alignment both closes and deletes the alignment. A lost
				// StarSense, below, only closes it.
				this._mountAlignmentHelper.ForceCloseAlignment();
				this._mountAlignmentHelper.DeleteAlignment();
				var msg = new ThemedMessageBox() {
					Message = "Communication with mount lost, ending alignment",
					Caption = "Failure to communicate with mount"
				};
				msg.SetIconType( MessageBoxIcon.Error );
				msg.AddButton("OK", DialogResult.OK);
				msg.ShowDialog();
			}
			else if (SELMENEX.MountService.IsConnected
				&& SELMENEX.MountService.StarSenseStatus.connection == StarSenseStatus.CONNECTION.DISCONNECTED
				&& _mountAlignmentHelper.IsAligningWithStarSense)
			{
				// Only alignments that use StarSense are ended here. The mount connection and the
				// existing model stay as they are.
				this._mountAlignmentHelper.ForceCloseAlignment();
				var msg = new ThemedMessageBox() {
					Message = "Communication with StarSense accessory has been lost, ending alignment",
					Caption = "Failure to communicate with StarSense"
				};
				msg.SetIconType( MessageBoxIcon.Error );
				msg.AddButton("OK", DialogResult.OK);
				msg.ShowDialog();
			}


			// Check if mount is currently connected.
			if (SELMENEX.MountService.IsConnected == false) {
				// Disconnected: the label turns red and the telescope crosshair is removed from
				// the chart.
				labelMountConnectionStatus.Text = "Not connected";
				labelMountConnectionStatus.ForeColor = Color.Red;

				// user error checking
				buttonMountConnect.Text = _userRequestedDisconnect ? "Connect" : "Reconnect";

				if (skyViewer.TelescopeRaDecApp != null) {
					// Clearing TelescopeRaDecApp stops the chart drawing a telescope position
					// while no mount is attached.
					skyViewer.TelescopeRaDecApp = null;
				}
			}
			else {
				// Cleared on each connected tick, so any later drop without a user request
				// produces "Reconnect".
				_userRequestedDisconnect = false; // error checking stuff
				labelMountConnectionStatus.Text = "Connected to " + SELMENEX.MountService.Info.Name;
				labelMountConnectionStatus.ForeColor = Color.LightGreen;
				buttonMountConnect.Text = "Disconnect";
				// The model can only be saved while connected and aligned.
				buttonSaveAlignment.Enabled = SELMENEX.MountService.IsAligned();


				// set the telescope position
				skyViewer.TelescopeRaDecApp = RaDec.FromRads(status.Ra2000Rads, status.Dec2000Rads);
	  
				// Until the mount status reports motor offsets, the crosshair carries a "Scope not
				// aligned" caption.
				if (status.MotorsHaveBeenOffset) {
					skyViewer.TelescopeMessage = "";
				}
				else {
					skyViewer.TelescopeMessage = "Scope not aligned";
				}
			}

			// The label is shown for CONNECTED (green) and INITIALIZING (yellow) and hidden for
			// every other state.
			if ( SELMENEX.MountService.StarSenseStatus.connection == StarSenseStatus.CONNECTION.CONNECTED ) {
				this.labelStarSenseStatus.Show();
				this.labelStarSenseStatus.Text = "StarSense Connected";
				labelStarSenseStatus.ForeColor = Color.LightGreen;
			}
			else if ( SELMENEX.MountService.StarSenseStatus.connection == StarSenseStatus.CONNECTION.INITIALIZING ) {
				this.labelStarSenseStatus.Show();
				this.labelStarSenseStatus.Text = "Searching For StarSense...";
				labelStarSenseStatus.ForeColor = Color.Yellow;
			}
			else
				this.labelStarSenseStatus.Hide();


			// Redraws only the overlay layer so the crosshair follows the new position four times
			// a second.
			skyViewer.InvalidateOverlays();

			// Update the pointing model display.
			var totalPoints = SELMENEX.MountService.PointXP.NumCalPoints;
			// StringUtil.Pluralize picks between the two words by the count, giving for example "1
			// point" or "12 points".
			var pointsStr = StringUtil.Pluralize(totalPoints, "point", "points");
			var pointErrorArcsec = MathUtil.RadsToArcsec(SELMENEX.MountService.PointXPCore.RMSErrorRad);
			var errorStr = "";
			if (pointErrorArcsec < 60.0) {
				errorStr = pointErrorArcsec.ToString("0.0") + " arcsec";
			}
			else {
				errorStr = (pointErrorArcsec / 60.0).ToString("0.00") + " arcmin";
			}
			labelPointingModelStats.Text = string.Format("{0} {1} in pointing model", totalPoints, pointsStr);

			// Priority order: PEC search first, then tracking, moving to park, parked, stopped,
			// and slewing otherwise. buttonTrack's text changes only in the tracking and stopped
			// branches, so it keeps its last value while the mount slews or parks.
			if ( SELMENEX.MountService.IsFindingPecIndex )
				labelTrackingState.Text = "Mount Finding PEC";
			else if ( status.SlewingState == SlewingStateSync.TRACKING ) {
				labelTrackingState.Text = "Mount Tracking";
				buttonTrack.Text = "Disable Tracking";
			}
			else if ( SELMENEX.MountService.ParkState == MountService.PARK_STATE.MOVING_TO_PARKED ) {
				labelTrackingState.Text = "Moving to Park Position";
			}
			else if ( SELMENEX.MountService.ParkState == MountService.PARK_STATE.PARKED ) {
				labelTrackingState.Text = "Mount Parked";
			}
			else if ( status.SlewingState == SlewingStateSync.STOPPED ) {
				labelTrackingState.Text = "Mount Stopped";
				buttonTrack.Text = "Enable Tracking";
			}
			else {
				labelTrackingState.Text = "Mount Slewing";
			}
			// RA and LST are shown as hours-minutes-seconds; Dec, azimuth and altitude as
			// degrees-minutes-seconds.
			labelLST.Text = Angle.FromRads(status.LstRads).ToHms();
			labelRa2000.Text = Angle.FromRads(status.Ra2000Rads).ToHms();
			labelDec2000.Text = Angle.FromRads(status.Dec2000Rads).ToDms();
			labelAzimuth.Text = Angle.FromRads(status.AzimuthRads).ToDms();
			labelAltitude.Text = Angle.FromRads(status.AltitudeRads).ToDms();

			// update the homing status form
			var stillHoming = false;
			// Each axis shows "Homing..." or "Idle". Either axis still homing keeps the homing
			// form open.
			if ( status.IsAxis0Homing ) {
				_homingForm.PrimaryAxisHomingState = @"Homing...";
				stillHoming = true;
			}
			else {
				_homingForm.PrimaryAxisHomingState = @"Idle";
			}

			if ( status.IsAxis1Homing ) {
				_homingForm.SecondaryAxisHomingState = @"Homing...";
				stillHoming = true;
			}
			else {
				_homingForm.SecondaryAxisHomingState = @"Idle";
			}

			// The homing form closes itself on the first tick after both axes are idle, whichever
			// handler opened it.
			if ( !stillHoming && _homingForm.Visible ) {
				_homingForm.Hide();
			}

			// Focuser detection can arrive after connecting, so the tab is added on the first tick
			// that sees it.
			if ( SELMENEX.MountService.FocuserDetected && !tabControlSmall.TabPages.Contains( tabPageFocuser ) ) {
				tabControlSmall.TabPages.Add( tabPageFocuser );
			}
		}

		/// <summary>
		/// This function is called when the user clicks the PointXP menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPointXP_Click(object sender, EventArgs e) {
			// A new PointXP form is built each time the previous one is missing or hidden. An
			// already-visible one is reused.
			if ( _pxpForm == null || !_pxpForm.Visible ) {
				_pxpForm = new PointXP6MainForm(SELMENEX.MountService.PointXPCore);
				// LockFont is a static switch on WinFormsThemer. It is held only while this form
				// is themed and reset before the form is shown.
				WinFormsThemer.LockFont = true;
				_pxpForm.ApplyThemeToAllForms();
				foreach ( var control in _pxpForm.Controls ) {
					// Weirdly, the MenuStrip is living right on the PointXP6MainForm
					// instead of the PointXP6MainControl, so need to check there.
					if ( control.GetType() == typeof( MenuStrip ) ) {
						// Adds a Help item to the PointXP menu bar that opens the same
						// pointing-model information page as the main Help menu.
						var helpItem = new ToolStripMenuItem( "Help" );
						helpItem.Click += ( o, e1 ) => _LinkToPointingModelVideo(o, e1);
						(control as MenuStrip).Items.Add(helpItem);
						foreach ( var item in (control as MenuStrip).Items ) {
							var menuItem = item as ToolStripMenuItem;
							// In the File menu, the first submenu item whose text contains "Open"
							// is removed. Nothing else in that menu changes.
							if ( menuItem.Text.Contains( "File" ) ) {
								ToolStripDropDownItem discoverItem = null;
								foreach ( var subItem in menuItem.DropDownItems ) {
									var subMenuItem = subItem as ToolStripDropDownItem;
									if ( subMenuItem.Text.Contains( "Open" ) ) {
										discoverItem = subMenuItem;
										break;
									}
								}
								menuItem.DropDownItems.Remove( discoverItem );
							}
						}
					}
				}
				WinFormsThemer.LockFont = false;
				_pxpForm.Owner = this;
				_pxpForm.Show();
			}

			// Reached on every click, including when the form was already visible, so an open
			// PointXP window is brought forward.
			PWLib.GuiUtil.DisplayForm(_pxpForm);
		}

		/// <summary>
		/// This function is called when the user clicks somewhere in the skyviewer.
		/// </summary>
		/// <param name="altAz"></param>
		/// <param name="raDec"></param>
		/// <param name="haDec"></param>
		/// <param name="name"></param>
		/// <param name="hasMag"></param>
		/// <param name="mag"></param>
		private void skyViewer_SkyViewerMouseClick(AltAz altAz, RaDec raDec, HaDec haDec, string name, bool hasMag, double mag) {
			// Rebuilds the popup's rows for the clicked point. The magnitude row appears only when
			// the viewer reports one.
			if (_enableSelectedTargetForm) {
				_selectedTargetForm.TargetName = name;
				_selectedTargetForm.TargetRaDec = raDec;
				_selectedTargetForm.ClearRows();

				_selectedTargetForm.AddRow("Name", name);
				if (hasMag) {
					_selectedTargetForm.AddRow("Magnitude", mag.ToString("0.00"));
				}

				_selectedTargetForm.AddRow("RA (J2000)", raDec.Ra.ToHms());
				_selectedTargetForm.AddRow("Dec (J2000)", raDec.Dec.ToDms());

				_selectedTargetForm.AddRow("HA", haDec.Ha.ToHms());

				_selectedTargetForm.AddRow("Azimuth", altAz.Az.ToDms());
				_selectedTargetForm.AddRow("Altitude", altAz.Alt.ToDms());

				if (!_selectedTargetForm.Visible) {
					_selectedTargetForm.Show();
					// A newly shown popup is placed 5 pixels right of and below the pointer, then
					// moved to fit the working area of that screen. An already-visible popup keeps
					// its place.
					_selectedTargetForm.SetDesktopLocation(Control.MousePosition.X + 5, Control.MousePosition.Y + 5);
					PWLibForms.GuiUtil.MoveFormIntoRegion(_selectedTargetForm, Screen.FromPoint(Control.MousePosition).WorkingArea);
				}

			}
			// The find-target form receives every click's coordinates, even when the popup is
			// suppressed during alignment.
			_findTargetForm.SetTargetRaDec(raDec.Ra.Rads, raDec.Dec.Rads, false);

			// During alignment the helper receives the clicked object's name and position as its
			// reference candidate.
			if ( _mountAlignmentHelper.IsAligning )
				this._mountAlignmentHelper.SetSelectedTarget( name, raDec );
		}

		/// <summary>
		/// This function is called when a raDec target is selected on the find targets form.
		/// </summary>
		/// <param name="ra2000Rads"></param>
		/// <param name="dec2000Rads"></param>
		private void _findTargetForm_ModelRaDec(double ra2000Rads, double dec2000Rads) {
			// Adds the chosen J2000 coordinates to the pointing model through the mount service;
			// this handler performs no slew.
			SELMENEX.MountService.ModelRaDec2000(ra2000Rads, dec2000Rads);
		}

		/// <summary>
		/// This callback function is called when a raDec target is selected on the find targets form.
		/// </summary>
		/// <param name="ra2000Rads"></param>
		/// <param name="dec2000Rads"></param>
		private void _findTargetForm_GotoRaDec(double ra2000Rads, double dec2000Rads) {
			// Slews to J2000 coordinates, passed in radians.
			SELMENEX.MountService.GotoRaDec2000(ra2000Rads, dec2000Rads);
		}

		private void _findTargetForm_RaDecSelected(double raRads, double decRads) {
			// Moves the chart cursor to the chosen position. The popup's Goto later slews to
			// CursorPosition, so this also sets the Goto destination.
			skyViewer.CursorPosition = RaDec.FromRads(raRads, decRads);
			skyViewer.Invalidate();
			_selectedTargetForm.Hide();
		}

		/// <summary>
		/// This callback function is called when the skychart targeting form is asked to go to the target.
		/// </summary>
		private void _skyChartTargetForm_GotoClicked() {
			// Slews to the chart cursor, not to the popup's stored TargetRaDec.
			SELMENEX.MountService.GotoRaDec2000(skyViewer.CursorPosition.Ra.Rads, skyViewer.CursorPosition.Dec.Rads);
		}

		/// <summary>
		/// Function is called when the selected star form
		/// </summary>
		private void _skyChartTargetForm_ModelClicked( string targetName, RaDec targetRaDec )
		{
			// Calculate how far off the user picked the alignment point from 
			// where the scope is pointing now
			var scopeRa = Angle.FromRads( SELMENEX.MountService.LatestStatus.Ra2000Rads );
			var scopeDec = Angle.FromRads( SELMENEX.MountService.LatestStatus.Dec2000Rads );
			// Compares the picked star with where the mount reports it points. A star 2.5° away
			// passes true to the helper, and one 10° away passes false. The threshold is 4
			// degrees.
			var dist = Angle.SphericalDistance( targetRaDec.Ra, targetRaDec.Dec, scopeRa, scopeDec );
			this._mountAlignmentHelper.RunAddAlignmentReference( targetName, targetRaDec, dist.Degs < 4 );
		}

		/// <summary>
		/// This function is called when the user clicks the file-show log menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void logToolStripMenuItem_Click(object sender, EventArgs e) {
			_nlogForm.Show();
		}

		#region Mount alignment
		/// <summary>
		/// This function is called when the user clicks the "Perform Alignment" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAlignMount_Click(object sender, EventArgs e) {
			// The same button deletes an existing alignment or opens the wizard. The tick sets its
			// text from IsAligned to match.
			if ( SELMENEX.MountService.IsAligned() ) {
				this._mountAlignmentHelper.DeleteAlignment();
			}
			else {
				ShowAlignmentForm();
			}
		}

		private void ShowAlignmentForm( ) {
			// The wizard is reused and recentered on screen each time it opens.
			this._startAlignForm.StartPosition = FormStartPosition.CenterScreen;
			_startAlignForm.Show();
		}

		/// <summary>
		/// This callback function is called when the user clicks the "Goto Find Home" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonFindHome_Click(object sender, EventArgs e) {
			// Starts homing through FindHomeCommon, which also shows the homing status form.
			FindHomeCommon();
		}

		private void _homingForm_StopClicked() {
			// The homing form's Stop button uses the same stop command as the main STOP button.
			SELMENEX.MountService.Stop();
		}

		private void buttonTrack_Click( object sender, EventArgs e ) {
			// The text comes from the last tick's tracking state: "Enable Tracking" starts
			// tracking, and any other text stops the mount.
			if ( buttonTrack.Text.Equals( "Enable Tracking" ) )
				SELMENEX.MountService.StartTracking();
			else
				SELMENEX.MountService.Stop();
		}
		#endregion

		private void rescanToolStripMenuItem_Click(object sender, EventArgs e) {
			// Rescans for joysticks. SELMENEX.Joystick is then polled on each tick.
			SELMENEX.Joystick.Rescan();
		}

		private void guiErrorToolStripMenuItem_Click(object sender, EventArgs e) {
			// Debug item that throws on the UI thread to exercise the application's error
			// handling.
			throw new UniqueExceptionForTestingErrorHandlers(@"Description of what happened goes here.");
		}

		private void throwMultipleGUIErrorsOnTimerToolStripMenuItem_Click(object sender, EventArgs e) {
			var exceptionCountTimer = new System.Windows.Forms.Timer();
			var count = 0;
			// count++ < 5 throws on the first five ticks, with count 0 to 4, one every 500 ms.
			// Later ticks do nothing, and the timer keeps running without effect.
			exceptionCountTimer.Tick += ( sender2, e2 ) => { if ( count++ < 5 ) { throw new UniqueExceptionForTestingErrorHandlers( @"Description of what happened goes here." ); } };
			exceptionCountTimer.Interval = 500;
			exceptionCountTimer.Start();
		}

		private void threadErrorToolStripMenuItem_Click(object sender, EventArgs e) {
			// The exception is thrown on a worker thread, to exercise handling of errors from
			// threads other than the UI thread.
			var t = new Thread( () => { throw new Exception( "Thread exception" ); } );
			t.Start();
		}

		/// <summary>
		/// The park flag is saved before asking about closing, so it is stored even if the close is
		/// cancelled.
		/// </summary>
		private void Pwi4MainForm_FormClosing( object sender, FormClosingEventArgs e ) {
			if ( SELMENEX.MountService.ParkState != MountService.PARK_STATE.PARKED )
				SELMENEX.Settings.MountWasParked = false;
			SELMENEX.Settings.Save();

			if ( SELMENEX.MountService.IsConnected ) {
				var message = new ThemedMessageBox() {
					Message = "You are currently connected to the mount, are you sure you wish to close SELMENEX and disconnect from the mount?",
					Caption = "Application Shutdown"
				};
				message.SetIconType( MessageBoxIcon.Question );
				message.AddButton( "Yes", DialogResult.OK );
				message.AddButton( "No", DialogResult.Cancel );

				// Choosing No sets Cancel, which keeps the window open and the mount connected.
				// When not connected, Disconnect is called anyway.
				if ( message.ShowDialog( ) == DialogResult.OK )
					SELMENEX.MountService.Disconnect( );
				else
					e.Cancel = true;
			}
			else
				SELMENEX.MountService.Disconnect();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			// Goes through the same FormClosing confirmation as closing the window.
			this.Close();
		}

		private void commStatsToolStripMenuItem_Click(object sender, EventArgs e) {
			// The statistics form is reused from CreateChildForms.
			_commStatsForm.Show();
		}

		private void helpToolStripMenuItem_MouseDown(object sender, MouseEventArgs e) {
			// Ctrl+right-click on Help reveals the debug menu and saves that choice. ModifierKeys
			// must equal Control exactly, so Ctrl+Shift does not count.
			if (e.Button == MouseButtons.Right && ModifierKeys == Keys.Control) {
				debugToolStripMenuItem.Visible = true;
				SELMENEX.Settings.EnableDebugMenu = true;
				SELMENEX.Settings.TrySave();
			}
		}

		private void enableLoggingToFilesToolStripMenuItem_Click( object sender, EventArgs e ) {
			// have to enable logging again since the constructor has already been called to enable logging
			LogUtil.SetupFileLogging(Paths.DorrovanPwi.LogFile("SELMENEX.log"), NLog.LogLevel.Info, "*");
			// Sets up three files: the application log at Info level, the comm log at Trace level,
			// and raw bytes from the logger named "EfaCommSessionBytes". Only the comm log's path
			// is reported in the notification.
			var consoleLogFilePath = LogUtil.SetupFileLogging(Paths.DorrovanPwi.LogFile("DorrovanComm.log"), NLog.LogLevel.Trace, "*");

			Notification.Warning( "logs enabled at : " + consoleLogFilePath, "" );

			LogUtil.SetupFileLogging( Paths.DorrovanPwi.LogFile( "DorrovanCommBytes.log" ), NLog.LogLevel.Trace, "EfaCommSessionBytes" );
		}

		private void findTargetsToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowFindTargetsForm();
		}

		private void Pwi4MainForm_Shown(object sender, EventArgs e) {
			// The welcome form keeps appearing on each start until the stored version string
			// equals the running assembly's version.
			if (SELMENEX.Settings.HidePreviewStatusMessageForVersion != AppVersion.AssemblyVersionAsString) {
				var welcomeForm = new WelcomeForm();
				welcomeForm.StartPosition = FormStartPosition.CenterParent;
				welcomeForm.ShowDialog(this);
			}

			// Runs only when the settings failed to load in the constructor.
			if (_showSettingsAtStartup) {
				using (var settingsForm = new LocationSettingsForm()) {
					settingsForm.StartPosition = FormStartPosition.CenterParent;
					settingsForm.ShowDialog();
				}
			}
		}

		private void skyChartPlus1hrToolStripMenuItem_Click(object sender, EventArgs e) {
			// The first step freezes the chart at the current Julian day. Each click then adds
			// 1/24 day; for example 2460000.5 becomes about 2460000.541667.
			if (skyViewer.UseCurrentJulianDay) {
				skyViewer.UseCurrentJulianDay = false;
				skyViewer.JulianDay = AstroTime.JulianDay();
			}
			skyViewer.JulianDay += (1.0 / 24.0);
			skyViewer.Invalidate();
		}

		private void skyChartMinus1hrToolStripMenuItem1_Click(object sender, EventArgs e) {
			// Mirrors the +1 hour item, subtracting 1/24 day after freezing the clock.
			if (skyViewer.UseCurrentJulianDay) {
				skyViewer.UseCurrentJulianDay = false;
				skyViewer.JulianDay = AstroTime.JulianDay();
			}
			skyViewer.JulianDay -= (1.0 / 24.0);
			skyViewer.Invalidate();
		}

		private void skyChartNowToolStripMenuItem_Click(object sender, EventArgs e) {
			// Returns the chart to following the clock, discarding any hour offsets.
			skyViewer.UseCurrentJulianDay = true;
			skyViewer.Invalidate();
		}

		private void hideDebugMenuToolStripMenuItem_Click(object sender, EventArgs e) {
			// Hides the debug menu and saves that choice. Ctrl+right-click on Help shows it again.
			debugToolStripMenuItem.Visible = false;
			SELMENEX.Settings.EnableDebugMenu = false;
			SELMENEX.Settings.TrySave();
		}

		private void enableNonCGXMountsToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
			// Saves the non-CGX option immediately with TrySave.
			SELMENEX.Settings.EnableNonCgxMounts = enableNonCGXMountsToolStripMenuItem.Checked;
			SELMENEX.Settings.TrySave();
		}

		private void raiseNotificationFromThreadToolStripMenuItem_Click(object sender, EventArgs e) {
			// The worker waits one second, then raises an error notification from off the UI
			// thread, to test cross-thread notification.
			var t = new Thread(() => {
				Thread.Sleep(1000);
				Notification.Error("This is a notification from another thread", "No details available");
			});
			t.Name = "SampleNotificationThread";
			t.Start();
		}

		private void buttonMountMoveToHome_Click(object sender, EventArgs e) {
			// The "Goto Home" button homes the mount with FindHome; the tick hides the homing form
			// afterwards.
			SELMENEX.MountService.FindHome();
			_homingForm.Show();
		}

		private void addImageCalPointToolStripMenuItem_Click(object sender, EventArgs e) {
			// Shows the form kept from CreateChildForms.
			_addCalPointFromImageForm.Show();
		}

		private void checkNetworktimeToolStripMenuItem_Click(object sender, EventArgs e) {
			// A new network time form is built and owned by this window on each click.
			var networkTimeForm = new NetworkTimeForm() {
				Owner = this,
			};
			networkTimeForm.Show();
		}

		private void centerStarAndAddToolStripMenuItem_Click(object sender, EventArgs e) {
			// A new centering form is built and owned by this window on each click.
			var centerStarAndAddForm = new AlignMountWizard_AlternateCenterTargetForm() { Owner = this };
			centerStarAndAddForm.Show();
		}

		private void setMountEncodersToolStripMenuItem_Click(object sender, EventArgs e) {
			// Shows the reused encoder form; its SetPositionClicked event is handled below.
			_setMountEncodersForm.Show();
		}

		/// <summary>
		/// Ignored while disconnected. Degrees become radians before sending; for example 90
		/// becomes about 1.5708.
		/// </summary>
		private void _setMountEncodersForm_SetPositionClicked(double axis0Degs, double axis1Degs) {
			if (SELMENEX.MountService.IsConnected) {
				var axis0Rads = MathUtil.DegsToRads( axis0Degs );
				var axis1Rads = MathUtil.DegsToRads( axis1Degs );
				SELMENEX.MountService.SetEncoders( axis0Rads, axis1Rads );
			}
		}

		void TargetManager_SelectedTargetChanged(object selectedTarget) {
			 Trace.WriteLine("Selected target " + selectedTarget);
		}

		private void showAlignmentCompleteFormToolStripMenuItem_Click(object sender, EventArgs e) {
			// FadingSeconds is 0 and the form is placed 200 pixels right of and below this
			// window's top-left corner.
			var alignmentCompleteForm = new AlignMountWizard_AlignmentFinishedForm() { Owner = this };
			alignmentCompleteForm.StartPosition = FormStartPosition.Manual;
			alignmentCompleteForm.Location = new Point(Left + 200, Top + 200);
			alignmentCompleteForm.FadingSeconds = 0.0;
			alignmentCompleteForm.ShowAndFade();
		}

		/// <summary>
		/// The three polar-align items differ only in the first and third booleans: true/true here,
		/// true/false for altitude and false/true for azimuth. The three numeric values are always
		/// zero.
		/// </summary>
		private void polarAlignToolStripMenuItem_Click(object sender, EventArgs e) {
			// Take PA from equatorial coords
			SELMENEX.MountService.PointXPCore.SetPolarAlignmentTerms( true, 0.0, true, 0.0, 0.0 );
		}

		private void polarAlignAltitudeToolStripMenuItem_Click(object sender, EventArgs e) {
			// Take PA from altitude
			SELMENEX.MountService.PointXPCore.SetPolarAlignmentTerms( true, 0.0, false, 0.0, 0.0 );
		}

		private void polarAlignAzimuthToolStripMenuItem_Click(object sender, EventArgs e) {
			// Take PA from azimuth
			SELMENEX.MountService.PointXPCore.SetPolarAlignmentTerms( false, 0.0, true, 0.0, 0.0 );
		}

		private void resetManualModelModeToolStripMenuItem_Click(object sender, EventArgs e) {
			// Passed straight to the PointXP core.
			SELMENEX.MountService.PointXPCore.ResetManualModelMode();
		}

		private void _LoadPreviousAlignmentModelClicked( object sender, EventArgs e ) {
			this._mountAlignmentHelper.RunLoadAlignment();
		}

		private void savePointingModelToolStripMenuItem_Click( object sender, EventArgs e ) {
			using ( var saveFileDialog = new SaveFileDialog() ) {
				saveFileDialog.Filter = @"PointXP files (*.pxp)|*.pxp|All files|*.*";

				if ( saveFileDialog.ShowDialog() != DialogResult.OK ) {
					return;
				}
				try {
					SELMENEX.MountService.PointXP.SaveFile( saveFileDialog.FileName );
				}
				catch ( Exception exc ) {
					ThemedMessageBox.ShowError( "Unable to save pointing model: " + exc.Message, "", MessageBoxButtons.OK );
				}
			}
		}

		private void quickStartGuideToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start(Paths.DorrovanPwi.UserManualFilePath);
		}

		private void showAdvancedMountStatusToolStripMenuItem_Click(object sender, EventArgs e) {
			ShowHideAdvancedStatus(true);
		}

		JogForm _jogForm;
		private void buttonJog_Click( object sender, EventArgs e ) {
			if ( _jogForm == null ) {
				_jogForm = new JogForm();
				_jogForm.FormClosing += ( o, e2 ) => { if ( e2.CloseReason == CloseReason.UserClosing && !e2.Cancel ) { e2.Cancel = true; _jogForm.Hide(); } };
			}

			_jogForm.Show();
			_jogForm.BringToFront();
		}

		private void guiderControlsToolStripMenuItem_Click(object sender, EventArgs e) {
			_guiderForm.Show();
		}

		private void buttonConfiguration_Click( object sender, EventArgs e ) {
			// The configuration form is reused and recentered each time it opens.
			this._mountConfigForm.StartPosition = FormStartPosition.CenterScreen;
			_mountConfigForm.Show();
		}

		/// <summary>
		/// Press-and-hold movement: MouseDown starts at the rate track bar's value of 1 to 3, and
		/// MouseUp on the same button stops the focuser.
		/// </summary>
		private void buttonFocuserMoveIn_MouseDown( object sender, MouseEventArgs e ) {
			SELMENEX.MountService.FocuserMoveIn( trackBarFocuserRate.Value );
		}

		private void buttonFocuserMoveIn_MouseUp( object sender, MouseEventArgs e ) {
			SELMENEX.MountService.FocuserStop();
		}

		private void buttonFocuserMoveOut_MouseDown( object sender, MouseEventArgs e ) {
			SELMENEX.MountService.FocuserMoveOut( trackBarFocuserRate.Value );
		}

		private void buttonFocuserMoveOut_MouseUp( object sender, MouseEventArgs e ) {
			SELMENEX.MountService.FocuserStop();
		}

		private void buttonFocuserMoveTo_Click( object sender, EventArgs e ) {
			try {
				// "59999" is sent and "60000" is rejected as out of range. Text such as "12.5" or
				// "abc" makes Convert.ToInt32 throw, which lands in the catch below.
				var pos = Convert.ToInt32( textBoxFocuserPosition.Text );
				if ( pos >= 0 && pos < 60000 )
					SELMENEX.MountService.FocuserGoto( pos );
				else
					Notification.Error( "The focuser-goto value must be between 0 and 60,000" );

			}
			catch {
				Notification.Error( "The focuser-goto value must be numeric and be between a value of 0 and 60,000" );
			}
		}

		private void buttonFocuserCalibBegin_Click( object sender, EventArgs e ) {
			// Calibration runs on the mount side. The tick follows it through FocuserIsCalibrating
			// and FocuserPercentCalibrated.
			SELMENEX.MountService.FocuserCalibrateEnable( true );
		}

		private void buttonFocuserCalibAbort_Click( object sender, EventArgs e ) {
			// Sends false to the same call to stop a running calibration.
			SELMENEX.MountService.FocuserCalibrateEnable( false );
		}

		private void buttonASPA_Click( object sender, EventArgs e ) {
			// Check quality first
			if ( SELMENEX.MountAlignmentStatus.PolarAlignmentStatus.Quality < MountAlignmentStatus.StatusItem.QUALITY.GOOD ) {
				var dlg = new ThemedMessageBox() {
					Message = "The All-Star Polar Alignment routine requires more alignment data. Please add more alignment references to your mount model.",
					Caption = "Cannot perform ASPA"
				};
				dlg.SetIconType( MessageBoxIcon.Error );
				dlg.AddButton( "OK", DialogResult.OK );
				dlg.ShowDialog();
			}
			else
				this._mountAlignmentHelper.RunAspa();
		}

		private void buttonAddStar_Click( object sender, EventArgs e ) {
			// Whether StarSense is currently CONNECTED is passed to the helper.
			this._mountAlignmentHelper.RunAddAlignmentReference( SELMENEX.MountService.StarSenseStatus.connection == StarSenseStatus.CONNECTION.CONNECTED );
		}

		private void Pwi4DorrovanMainForm_Load( object sender, EventArgs e ) {
			// The window is maximized on every load, ignoring the designer size.
			this.WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Tracks whether the bottom tab strip is visible. The button shows "&lt;" to hide it and
		/// "&gt;" to bring it back.
		/// </summary>
		bool areControlsShown = true;
		private void buttonHideControls_Click( object sender, EventArgs e ) {
			if (areControlsShown) {
				buttonHideControls.Text = ">";
				tabControlSmall.Hide();
			}
			else {
				buttonHideControls.Text = "<";
				tabControlSmall.Show();
			}
			areControlsShown = !areControlsShown;
		}

		private void showAllSkyToolStripMenuItem_Click( object sender, EventArgs e ) {
			// Asks the viewer to show the whole sky.
			skyViewer.ShowAllSky();
		}

		/// <summary>
		/// One handler serves every chart check item. It flips the viewer property instead of
		/// reading the item's Checked value. It then reopens the View and Modify SkyViewer menus so
		/// several options can be toggled in one visit.
		/// </summary>
		private void skyViewerMenuItemClick(object sender, EventArgs e) {
			if (sender == altAzGridToolStripMenuItem)
				skyViewer.ShowAltAzGrid = !skyViewer.ShowAltAzGrid;
			else if (sender == raDecGridToolStripMenuItem)
				skyViewer.ShowRaDecGrid = !skyViewer.ShowRaDecGrid;
			else if (sender == starsToolStripMenuItem)
				skyViewer.ShowStars = !skyViewer.ShowStars;
			else if (sender == nGOObjectsToolStripMenuItem)
				skyViewer.ShowNgcObjects = !skyViewer.ShowNgcObjects;
			else if (sender == solarSystemObjectsToolStripMenuItem)
				skyViewer.ShowSolarSystemObjects = !skyViewer.ShowSolarSystemObjects;
			else if (sender == galaticPlaneToolStripMenuItem)
				skyViewer.ShowGalacticPlane = !skyViewer.ShowGalacticPlane;
			else if (sender == zenithToolStripMenuItem)
				skyViewer.ShowZenith = !skyViewer.ShowZenith;
			else if (sender == meridianToolStripMenuItem)
				skyViewer.ShowMeridian = !skyViewer.ShowMeridian;
			else if (sender == constelationsToolStripMenuItem)
				skyViewer.ShowConstellationLines = !skyViewer.ShowConstellationLines;
			else if (sender == objectNamesToolStripMenuItem)
				skyViewer.ShowLabels = !skyViewer.ShowLabels;
			else if (sender == flipEastWestToolStripMenuItem)
				skyViewer.FlipEastWest = !skyViewer.FlipEastWest;

			skyViewer.Invalidate();
			viewToolStripMenuItem.ShowDropDown();
			modifySkyViewerToolStripMenuItem.ShowDropDown();
		}

		private void moreStarsToolStripMenuItem_Click(object sender, EventArgs e) {
			skyViewer.ShowMoreStars();
			skyViewer.Invalidate();
			viewToolStripMenuItem.ShowDropDown();
		}

		private void fewerStarsToolStripMenuItem_Click(object sender, EventArgs e) {
			skyViewer.ShowFewerStars();
			skyViewer.Invalidate();
			viewToolStripMenuItem.ShowDropDown();
		}

		void _LinkToPointingModelVideo( object sender, EventArgs e ) {
			// Opens a fixed pointing-model information page in the default browser through the
			// shell.
			Process.Start( "https://www.youtube.com/watch?v=I4Qivw7MflY&feature=youtu.be" );
		}

		private void trackBarFocuserBacklash_MouseUp( object sender, MouseEventArgs e ) {
			// The backlash value, 0 to 99 per the designer, is sent once when the mouse button is
			// released, not on each value change while dragging.
			SELMENEX.MountService.FocuserSetBacklash( trackBarFocuserBacklash.Value );
		}

		private void buttonZoomIn_Click( object sender, EventArgs e ) {
			// Zooms the chart in.
			skyViewer.ZoomIn();
		}

		private void buttonZoomOut_Click( object sender, EventArgs e ) {
			// Zooms the chart out.
			skyViewer.ZoomOut();
		}

		private void buttonForceStopMount_Click( object sender, EventArgs e ) {
			// Sends the same stop command used to end tracking.
			SELMENEX.MountService.Stop();
		}

		private void connectWifiToNetworkToolStripMenuItem_Click( object sender, EventArgs e ) {
			// WiFi module setup is offered only while disconnected. Otherwise an owned error box
			// explains why.
			if ( !SELMENEX.MountService.IsConnected ) {
				var wifiForm = new WlanWifiConfigForm( );
				wifiForm.ShowDialog( );
			}
			else {
				var dlg = new ThemedMessageBox() {
					Message = "You can only configure your WiFi module when you are not connected to the mount",
					Caption = "Cannot Configure WiFi Module"
				};
				dlg.SetIconType( MessageBoxIcon.Error );
				dlg.AddButton( "OK", DialogResult.OK );
				dlg.Owner = this;
				dlg.ShowDialog( );
			}
		}

		private void centerCalibrateStarSenseToolStripMenuItem_Click( object sender, EventArgs e ) {
			this._startAlignForm.Hide();
			this._mountAlignmentHelper.RunStarSenseCalibrate();
		}

		private void buttonSaveAlignment_Click( object sender, EventArgs e ) {
			// A cancelled dialog saves nothing. A failed save reports the exception message in an
			// error box, and the using block disposes the dialog either way.
			using ( var saveFileDialog = new SaveFileDialog() ) {
				saveFileDialog.Filter = @"PointXP files (*.pxp)|*.pxp|All files|*.*";

				if ( saveFileDialog.ShowDialog() != DialogResult.OK ) {
					return;
				}
				try {
					SELMENEX.MountService.PointXP.SaveFile( saveFileDialog.FileName );
				}
				catch ( Exception exc ) {
					ThemedMessageBox.ShowError( "Unable to save pointing model: " + exc.Message, "", MessageBoxButtons.OK );
				}
			}
		}

		private void buttonCalibrateStarSense_Click( object sender, EventArgs e ) {
			// The alignment start form is hidden before StarSense calibration starts.
			_startAlignForm.Hide();
			this._mountAlignmentHelper.RunStarSenseCalibrate();
		}

		private void buttonParkMount_Click( object sender, EventArgs e ) {
			// confirm if the user wants to demand park
			var message = new ThemedMessageBox() {
				Message = "Would you like to park you mount in the current position or goto the previous park position?",
				Caption = "Park Mount",
			};
			message.SetIconType( MessageBoxIcon.Question );
			message.AddButton( "Park here", DialogResult.Yes );
			message.AddButton( "Park at previous position", DialogResult.No );
			message.AddButton( "Cancel", DialogResult.Cancel );
			message.Owner = this;
			var result = message.ShowDialog( );
			// "Park here" first stores the current position as the park position and then parks.
			// "Park at previous position" parks at the stored one, and Cancel does nothing. The
			// tick asks about disconnecting once the state reaches PARKED.
			if (result == DialogResult.Yes) {
				SELMENEX.MountService.SetParkPosition();
				SELMENEX.MountService.Park();
			}
			else if (result == DialogResult.No) {
				SELMENEX.MountService.Park();
			}
		}

		private void maxDisplayedStarMagnitudeMenuItem_Click(object sender, EventArgs e) {
			// sender.ToString() returns the item's Text. "2", "4", "6" and "8" are parsed as
			// magnitudes, and "Max" maps to 100. The three menus are reopened so the user sees the
			// result.
			if (sender.ToString() == "Max")
				skyViewer.SetMaxMagnitude(100.0);
			else
				skyViewer.SetMaxMagnitude(Convert.ToDouble(sender.ToString()));
			skyViewer.Invalidate();
			viewToolStripMenuItem.ShowDropDown();
			modifySkyViewerToolStripMenuItem.ShowDropDown();
			maxDisplayedStarMagnitudeToolStripMenuItem.ShowDropDown();
		}

		private void userManualMenuItem1_Click(object sender, EventArgs e) {
			// Opens the user manual at the path from Paths.DorrovanPwi through the shell.
			Process.Start(Paths.DorrovanPwi.UserManualFilePath);
		}
	}
}
