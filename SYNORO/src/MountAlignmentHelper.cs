/*
 * Drives mount alignment, sync, StarSense calibration, polar alignment and parking as a chain of
 * screens in an alignment view. Each step resets the view, sets its title, body and buttons, and
 * sometimes sets a periodic handler. A button press or a polling callback then starts the next
 * step, so control moves through nested lambdas rather than through a loop. Most workflows set
 * IsAligning and pass through _GotoHomeThen, which sets encoder positions for the mount type. They
 * then select, slew to and center targets before syncing or adding model points. _EndAlignment
 * decides whether the model is usable, and _ExitAlignment clears the running flags and halts
 * StarSense when it was in use.
 */
using PWI4Core.Services.Mount;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PWI4Core;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLib.Maths;
using SYNORO.Controls;
using SYNORO.Controls.AlignmentPanels;
using SYNORO.Forms;
using PWLibForms.Forms;
using MountTypes = PWI4Core.Services.Mount.AlignmentModelXpExtendedInfo.MountTypes;

namespace SYNORO {
    /// <summary>
    /// Holds only the view and four status flags; all mount and StarSense work goes through
    /// SELMENEX. Every screen change replaces what the previous screen set, so a later
    /// SetRightButton or SetTitle call overrides an earlier one made in the same step.
    /// </summary>
    public class MountAlignmentHelper {
        /// <summary>
        /// Single target for all UI output; every step begins with Reset so that buttons, handlers
        /// and panels left by the previous step do not carry over.
        /// </summary>
        private IAlignmentView _alignView;

        public MountAlignmentHelper(IAlignmentView alignView) {
            this._alignView = alignView;
        }
        /// <summary>
        /// Callback that carries the chosen object's name and J2000 coordinates from target
        /// selection to slewing, to centering, and finally to the caller's action.
        /// </summary>
        private delegate void TargetAction(string name, RaDec raDec);

        /// <summary>
        /// Set by every Run method and cleared by _ExitAlignment, DeleteAlignment and park cancel
        /// or disconnect.
        /// </summary>
        public bool IsAligning { get; private set; } = false;

        /// <summary>
        /// When true, _ExitAlignment halts StarSense before clearing the flag.
        /// </summary>
        public bool IsAligningWithStarSense { get; private set; } = false;

        /// <summary>
        /// Set only by _EndAlignment when the motor offset quality is not BAD. While it is true, a
        /// later _EndAlignment just exits, and RunStarSenseCalibrate skips homing.
        /// </summary>
        public bool AlignmentComplete { get; private set; } = false;

        /// <summary>
        /// Once set by a finished ASPA run, it stops _EndAlignment from offering ASPA again until
        /// DeleteAlignment clears it.
        /// </summary>
        public bool AspaCompleted { get; private set; } = false;

        /// <summary>
        /// One queued StarSense capture target; attemptsRemaining limits how many times the same
        /// direction is retried when its plate solve fails.
        /// </summary>
        private class ImageLocation {
            public AltAz location { get; set; }
            public int attemptsRemaining { get; set; }
            public bool hasSolved { get; set; }
        }

        /// <summary>
        /// Clears the flags and halts StarSense if needed, but leaves the view and the mount model
        /// as they are.
        /// </summary>
        public void ForceCloseAlignment() {
            _ExitAlignment();
        }

        /// <summary>
        /// Homes or initializes the mount first; _ManualAlign then loops, adding one model point
        /// per centered target.
        /// </summary>
        public void RunManualAlignment() {
            this.IsAligning = true;

            _GotoHomeThen(() => _ManualAlign());
        }

        /// <summary>
        /// A single sync with no homing step: pick, slew, center, then sync the current model to
        /// that star. Cancel from selection exits without any sync.
        /// </summary>
        public void RunSync() {
            this.IsAligning = true;

            // _SyncMountModel already calls _EndAlignment; the following _ExitAlignment then
            // clears the flags again.
            TargetAction onSlewComplete = (name, raDec) => {
                _SyncMountModel(raDec);
                _ExitAlignment();
            };
            _SelectAndCenterTarget(onSlewComplete, () => _ExitAlignment());
        }

        /// <summary>
        /// After homing, a .pxp file replaces the pointing model, and one centered star syncs it.
        /// If the file dialog is cancelled or fails, the workflow exits right away.
        /// </summary>
        public void RunLoadAlignment() {
            TargetAction onSlewComplete = (name, raDec) => {
                _SyncMountModel(raDec);
            };

            this.IsAligning = true;
            _GotoHomeThen(() => {
                if(_ShowLoadPointingModel()) {
                    _alignView.Reset();
                    _alignView.SetTitle("Load Alignment");
                    _alignView.SetView("The alignment model has been loaded, now please align on one star to sync the model");
                    _alignView.SetLeftButton("Next", () => _SelectAndCenterTarget(onSlewComplete, () => _ExitAlignment()));
                    _alignView.SetRightButton("Cancel", () => _ExitAlignment());
                } else {
                    _ExitAlignment();
                }
            });
        }

        /// <summary>
        /// Same one-star sync as RunLoadAlignment, but the model comes from LoadLastAlign instead
        /// of a file. Cancelling here calls DeleteAlignment, so the reloaded model is cleared
        /// rather than kept.
        /// </summary>
        public void RunLastAlignment() {
            TargetAction onSlewComplete = (name, raDec) => {
                _SyncMountModel(raDec);
            };
            this.IsAligning = true;
            _GotoHomeThen(
                () => {
                    SELMENEX.Mount.LoadLastAlign();
                    _alignView.Reset();
                    _alignView.SetTitle("Load Alignment");
                    _alignView.SetView("The alignment model has been loaded, now please align on one star to sync the model");
                    _alignView.SetLeftButton("Next", () => _SelectAndCenterTarget(onSlewComplete, () => DeleteAlignment()));
                    _alignView.SetRightButton("Cancel", () => DeleteAlignment());
                });
        }

        /// <summary>
        /// Both buttons lead to the automatic point-selection panel; 'Calibrate' first runs a
        /// centered-star calibration and continues there whether it succeeds, fails or is
        /// cancelled.
        /// </summary>
        public void RunStarSenseAutoAlignment() {
            this.IsAligning = true;
            this.IsAligningWithStarSense = true;

            _GotoHomeThen(
                () => {
                    _alignView.Reset();
                    _alignView.SetTitle("StarSense Automatic");
                    _alignView.SetView("Click 'Ready' to begin\n\nOR\n\nSelect 'Calibrate' to first calibrate your StarSense Camera");
                    _alignView.SetLeftButton("Ready", () => _StarSenseSelectAutoAlignment());
                    _alignView.SetRightButton("Calibrate", () => _RunStarSenseCalibrate(() => _StarSenseSelectAutoAlignment()));
                });
        }

        /// <summary>
        /// Like the automatic mode, but the user picks each capture point by slewing, in a loop
        /// handled by _StarSenseSlewToCapturePoint.
        /// </summary>
        public void RunStarSenseManualAlignment() {
            this.IsAligning = true;
            this.IsAligningWithStarSense = true;
            _GotoHomeThen(() => {
                _alignView.Reset();
                _alignView.SetTitle("StarSense Manual");
                _alignView.SetView("Click 'Ready' to begin\n\nOR\n\nSelect 'Calibrate' to first calibrate your StarSense Camera");
                _alignView.SetLeftButton("Ready", () => _StarSenseSlewToCapturePoint());
                _alignView.SetRightButton("Calibrate", () => _RunStarSenseCalibrate(() => _StarSenseSlewToCapturePoint()));
            });
        }

        /// <summary>
        /// Recalibration invalidates an existing model. After a successful calibration with
        /// AlignmentComplete set, the only way on is 'Complete', which deletes the alignment and
        /// exits. When no alignment exists yet, the mount is homed first.
        /// </summary>
        public void RunStarSenseCalibrate() {
            this.IsAligning = true;
            this.IsAligningWithStarSense = true;
            Action runNextStep = () => _RunStarSenseCalibrate(() => {
                if(SELMENEX.StarSense.Status.calibrationSucceeded && this.AlignmentComplete) {
                    _alignView.Reset();
                    _alignView.SetTitle("StarSense Calibration");
                    _alignView.SetView("Any previous alignment is no longer valid and will require you to perform a new alignment.");
                    _alignView.SetLeftButton("Complete", () => {
                        DeleteAlignment();
                        _ExitAlignment();
                    });
                } else {
                    _ExitAlignment();
                }
            });
            if(this.AlignmentComplete) {
                runNextStep();
            } else {
                _GotoHomeThen(runNextStep);
            }
        }

        /// <summary>
        /// Homing alone is treated as the alignment. _EndAlignment accepts it only if the motor
        /// offset quality is not BAD.
        /// </summary>
        public void RunQuickAlignment() {
            this.IsAligning = true;
            _GotoHomeThen(() => _EndAlignment());
        }

        /// <summary>
        /// Needs no homing and no alignment. Either button starts the park and hands off to
        /// _WaitForPark. The left button parks at the current position, the right one at the
        /// previous park position.
        /// </summary>
        public void RunPark() {
            this.IsAligning = true;
            _alignView.Reset();
            _alignView.SetTitle("Park Mount");
            _alignView.SetView("Would you like to park your mount in the current position or use your previous park position?");
            _alignView.SetLeftButton("Here", () => {
                SELMENEX.Mount.ParkHere();
                _WaitForPark();
            });
            _alignView.SetRightButton("Previous", () => {
                SELMENEX.Mount.ParkPrevious();
                _WaitForPark();
            });
            _alignView.SetSlewControlValid(false);
        }

        /// <summary>
        /// All-Star Polar Alignment: the panel shows the current alt and az adjustments, in that
        /// order, taken from the equatorial polar model. 'Next' then leads through selecting and
        /// centering a star.
        /// </summary>
        public void RunAspa() {
            this.IsAligning = true;
            // err is read but not used in this method.
            SELMENEX.Mount.PointXPCore.GetEquatorialPolarAlignmentAdjustments(out double az, out double alt, out double err);
            _alignView.Reset();
            _alignView.SetTitle("All-Star Polar Alignment");
            _alignView.SetView(new AspaMainAlignPanel(alt, az));
            _alignView.SetRightButton("Cancel", () => _ExitAlignment());
            _alignView.SetLeftButton("Next", () => {
                // Runs once the chosen star is centered. The star is synced, the cal points are
                // rotated to the polar-aligned frame, and the mount slews back to the same J2000
                // coordinates. The star is left off-center by the polar error, and the user
                // removes that error with the mount's knobs.
                TargetAction onComplete = (name, raDec) => {
                    SELMENEX.Mount.SyncRaDec2000(raDec.Ra.Rads, raDec.Dec.Rads);
                    // Pause between the sync and the rotation of the model's cal points.
                    System.Threading.Thread.Sleep(500);
                    SELMENEX.Mount.PointXPCore.RotateCalPointRaDecsToPolarAlignEquatorial();
                    _alignView.ForceUpdateAlignmentInfo();
                    SELMENEX.Mount.GotoRaDec2000(raDec.Ra.Rads, raDec.Dec.Rads);
                    _alignView.Reset();
                    _alignView.SetTitle("Adjusting Position");
                    _alignView.SetView("The mount is now adjusting its position to account for the polar alignment error...\n\nPlease wait for the process to complete");
                    // Polls until the mount task is no longer GotoRaDec2000, which means the
                    // corrective slew has ended. It then shows the knob-adjust screen, whose
                    // 'Complete' sets AspaCompleted.
                    _alignView.SetPeriodicEventHandler(() => {
                        if(SELMENEX.Mount.MountTask != MountTask.GotoRaDec2000) {
                            _alignView.Reset();
                            _alignView.SetTitle("Adjust Knobs");
                            _alignView.SetView("Adjust polar-alignment knobs until the star is centered within the telescope.\n\nNOTE: Star might not initially be within the eye-piece.");
                            _alignView.SetLeftButton("Complete", () => {
                                this.AspaCompleted = true;
                                _alignView.Reset();
                                _alignView.SetTitle("ASPA Complete!");
                                _alignView.SetView("Polar alignment complete!\n\nFor the more accurate future alignment results, please perform a new alignment.");
                                _alignView.SetRightButton("Exit", () => { _ExitAlignment(); });
                            });
                        }
                    });
                };
                // Sets up the selection screen first, so the suggestion list shown below appears
                // on that screen. Its default suggestions are then replaced by the ASPA-specific
                // ones, and the sky view is centered on the first of them.
                _SelectAndCenterTarget(onComplete, () => _EndAlignment());
                List<SkyObject> suggestedTargets = PointingModelTargetHelper.FindSuggestedASPATargets(5, 50, 10);
                if(suggestedTargets.Count > 0) {
                    _alignView.ShowSuggestTarget(suggestedTargets);
                    SELMENEX.User.CenterRaDec(suggestedTargets[0].RaDec2000);
                }
            });
        }

        /// <summary>
        /// Adds one named point to the existing model. With jumpToCenterTarget true the slew is
        /// skipped and the user goes straight to centering, on the assumption that the mount is
        /// already on the target.
        /// </summary>
        public void RunAddAlignmentReference(string target, RaDec location, bool jumpToCenterTarget) {
            this.IsAligning = true;

            TargetAction onComplete = (name, raDec) => {
                _UpdateMountModel(raDec);
                _alignView.Reset();
                _alignView.SetTitle("Reference Added");
                _alignView.SetView(name + " has been added to your alignment");
                _alignView.SetLeftButton("Close", () => _ExitAlignment());
            };
            // The name and coordinates passed in by _SlewToTarget are ignored; target and location
            // from the outer call are used for centering.
            TargetAction onTargetIsCentered = (name, raDec) => {
                _CenterTarget(target, location, onComplete, () => _ExitAlignment());
            };
            if(jumpToCenterTarget) {
                onTargetIsCentered(target, location);
                // Replaces the Cancel button that _CenterTarget set, and also leaves the workflow
                // through _ExitAlignment.
                _alignView.SetRightButton("Cancel", () => _ExitAlignment());
            } else {
                _SlewToTarget(target, location, onTargetIsCentered, () => _ExitAlignment());
            }
        }

        /// <summary>
        /// Adds points without homing, either through the StarSense capture-point loop or through
        /// the manual target loop.
        /// </summary>
        public void RunAddAlignmentReferences(bool useStarSense) {
            this.IsAligning = true;
            if(useStarSense) {
                this.IsAligningWithStarSense = true;
                _StarSenseSlewToCapturePoint();
            } else {
                _ManualAlign();
            }
        }

        /// <summary>
        /// Full reset: every flag is cleared, the mount is marked unaligned, and all model cal
        /// points are removed. It does not reset the view and does not halt StarSense.
        /// </summary>
        public void DeleteAlignment() {
            this.IsAligning = false;
            this.IsAligningWithStarSense = false;
            this.AlignmentComplete = false;
            this.AspaCompleted = false;
            SELMENEX.Mount.SetAligned(false);
            SELMENEX.Mount.PointXPCore.ClearCalPoints();
        }

        /// <summary>
        /// Recursive loop: each centered target is checked and added by _UpdateMountModel, and then
        /// a fresh selection screen opens. The user leaves only through 'Finish' or Cancel, both of
        /// which go to _EndAlignment.
        /// </summary>
        private void _ManualAlign() {
            TargetAction onTargetIsCentered = (name, raDec) => {
                _UpdateMountModel(raDec);
                _ManualAlign();
            };
            _SelectAndCenterTarget(onTargetIsCentered, () => _EndAlignment());
            // Overrides the 'Cancel' that _SelectTarget just set; the action is the same
            // _EndAlignment, under a new label.
            _alignView.SetRightButton("Finish", () => _EndAlignment());
        }

        /// <summary>
        /// Returns true only when a file was chosen and loaded without an exception; a load error
        /// is shown in a message box and reported as false.
        /// </summary>
        private bool _ShowLoadPointingModel() {
            using(OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "PointXP files (*.pxp)|*.pxp|All files|*.*";
                if(dialog.ShowDialog() == DialogResult.OK) {
                    try {
                        SELMENEX.Mount.PointXP.LoadFile(dialog.FileName);
                        return true;
                    } catch(Exception e) {
                        ThemedMessageBox.ShowError("Unable to load pointing model: " + e.Message, "", MessageBoxButtons.OK);
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Does not touch the view, the mount model or AlignmentComplete; it only ends the running
        /// state.
        /// </summary>
        private void _ExitAlignment() {
            this.IsAligning = false;
            if(this.IsAligningWithStarSense) {
                SELMENEX.StarSense.Halt();
            }
            this.IsAligningWithStarSense = false;
        }

        /// <summary>
        /// Entered on success, on cancel, and on aborted slews alike. Whether the run counts as an
        /// alignment depends only on the mount's motor offset status, not on how the flow ended.
        /// </summary>
        private void _EndAlignment() {
            _alignView.Reset();
            if(!this.AlignmentComplete) {
                // A motor offset quality of BAD means there is no usable model. The mount is then
                // marked unaligned and stopped instead of starting to track.
                if(SELMENEX.MountAlignmentStatus.MotorOffsetStatus.Quality != MountAlignmentStatus.StatusItem.QUALITY.BAD) {
                    SELMENEX.Mount.SetAligned(true);
                    SELMENEX.Mount.StartTrackingAndWait();
                    this.AlignmentComplete = true;
                    // The alt and az outputs are radians. For example, alt 0.005 rad (about 0.29
                    // degrees) passes the 0.2-degree test, but 0.003 rad (about 0.17 degrees) does
                    // not.
                    SELMENEX.Mount.PointXPCore.GetEquatorialPolarAlignmentAdjustments(out double az, out double alt, out double err);
                    bool showAspaOption = false;
                    // ASPA is offered only for equatorial models (MountType Fork is set for alt-az
                    // mounts), only while AspaCompleted is false, only when polar quality is at
                    // least GOOD, and only if either axis is off by more than 0.2 degrees (about
                    // 0.00349 rad).
                    if(SELMENEX.Mount.PointXP.MountType != MountTypes.Fork && !AspaCompleted && SELMENEX.MountAlignmentStatus.PolarAlignmentStatus.Quality >= MountAlignmentStatus.StatusItem.QUALITY.GOOD &&
                        (Math.Abs(alt) > MathUtil.DegsToRads(0.2) || Math.Abs(az) > MathUtil.DegsToRads(0.2))) {
                        showAspaOption = true;
                    }
                    _alignView.SetTitle("Alignment Complete!");
                    String alignCompleteMessage = "Alignment complete! You may add more alignment references at any point.";
                    if(showAspaOption) {
                        alignCompleteMessage += "\n\nYour polar alignment could be improved, would you like to perform an All-Star Polar Alignment?";
                        // 'Perform ASPA' is the only left button; without the ASPA option the
                        // screen has only 'Exit'.
                        _alignView.SetLeftButton("Perform ASPA", () => RunAspa());
                    }
                    _alignView.SetView(alignCompleteMessage);
                    _alignView.SetRightButton("Exit", () => _ExitAlignment());
                } else {
                    SELMENEX.Mount.SetAligned(false);
                    SELMENEX.Mount.Stop();
                    this.AlignmentComplete = false;
                    _ExitAlignment();
                }
            } else {
                _ExitAlignment();
            }
        }

        /// <summary>
        /// Shared StarSense capture step. captureStarted lives in the closure, so each call gets
        /// its own flag. The periodic handler waits until StarSense is connected, then requests
        /// exactly one AddReferenceHere. After that it echoes the status on each tick and calls
        /// onComplete whenever the status reports isReady, so onComplete must switch the view to
        /// stop the polling.
        /// </summary>
        private void _StarSenseCaptureSolveHere(Action onComplete, Action onCancel) {
            bool captureStarted = false;
            StarSenseStatusAlignPanel panel = new StarSenseStatusAlignPanel();
            _alignView.Reset();
            _alignView.SetTitle("StarSensing");
            _alignView.SetView(panel);
            panel.SetMessage(SELMENEX.StarSense.Status.status);
            // Halts StarSense before handing control to the caller's cancel action.
            _alignView.SetRightButton("Cancel", () => {
                SELMENEX.StarSense.Halt();
                onCancel?.Invoke();
            });
            _alignView.SetPeriodicEventHandler(() => {
                if(SELMENEX.Connection.StarSenseStatus == PWI4Core.Services.ConnectionStatus.Connected && !captureStarted) {
                    SELMENEX.StarSense.AddReferenceHere();
                    panel.SetMessage(SELMENEX.StarSense.Status.status);
                    captureStarted = true;
                } else if(captureStarted) {
                    panel.SetMessage(SELMENEX.StarSense.Status.status);
                    if(SELMENEX.StarSense.Status.isReady) {
                        onComplete?.Invoke();
                    }
                } else {
                    panel.SetMessage("Waiting for StarSense");
                }
            });
        }

        /// <summary>
        /// Calibration counterpart of the capture step: it waits for a connection, then calls
        /// PerformCalibration once with the centered star's coordinates. Every exit path calls
        /// onComplete, including Cancel, success and giving up after a failure, so the caller's
        /// next step always follows.
        /// </summary>
        private void _StarSenseCalibrateHere(string name, RaDec raDec, Action onComplete) {
            bool captureStarted = false;
            StarSenseStatusAlignPanel panel = new StarSenseStatusAlignPanel();
            _alignView.Reset();
            _alignView.SetTitle("Calibrating");
            _alignView.SetView(panel);
            _alignView.SetRightButton("Cancel", () => {
                SELMENEX.StarSense.Halt();
                onComplete?.Invoke();
            });
            _alignView.SetPeriodicEventHandler(() => {
                if(SELMENEX.Connection.StarSenseStatus == PWI4Core.Services.ConnectionStatus.Connected && !captureStarted) {
                    SELMENEX.StarSense.PerformCalibration(raDec);
                    captureStarted = true;
                } else if(captureStarted) {
                    panel.SetMessage(SELMENEX.StarSense.Status.status);
                    if(SELMENEX.StarSense.Status.isReady) {
                        if(SELMENEX.StarSense.Status.calibrationSucceeded) {
                            _alignView.SetView("StarSense Calibration Complete!\nNew centroid:\nX: " +
                                SELMENEX.StarSense.Status.xCentroid + "\nY: " + SELMENEX.StarSense.Status.yCentroid + "\n");
                            // Stops the polling on the result screen. Without this, the next tick
                            // would rebuild the view while isReady stays true.
                            _alignView.SetPeriodicEventHandler(null);
                            _alignView.SetRightButton("Next", () => {
                                onComplete?.Invoke();
                            });
                        } else {
                            _alignView.SetView("StarSense Calibration Failed!\n\nWould you like to try again?");
                            _alignView.SetPeriodicEventHandler(null);
                            // Retrying starts over from target selection, carrying the same
                            // onComplete along.
                            _alignView.SetLeftButton("Try Again", () => _RunStarSenseCalibrate(onComplete));
                            _alignView.SetRightButton("Cancel", () => {
                                onComplete?.Invoke();
                            });
                        }
                    }
                } else {
                    panel.SetMessage("Waiting for StarSense");
                }
            });
        }

        /// <summary>
        /// onComplete also serves as the cancel action for target selection, so backing out still
        /// continues the caller's flow. The title is set after the selection screen is built and
        /// replaces its 'Select Target' title.
        /// </summary>
        private void _RunStarSenseCalibrate(Action onComplete) {
            TargetAction onSlewComplete = (name, raDec) => _StarSenseCalibrateHere(name, raDec, onComplete);
            _SelectAndCenterTarget(onSlewComplete, onComplete);
            _alignView.SetTitle("StarSense Calibration");
        }

        /// <summary>
        /// Loop screen for manual StarSense: both a finished capture and a cancelled one come back
        /// here, so points keep being added until 'Cancel' calls _EndAlignment.
        /// </summary>
        private void _StarSenseSlewToCapturePoint() {
            _alignView.Reset();
            _alignView.SetTitle("Select Capture Point");
            _alignView.SetView("Slew the telescope to a clear part of the sky and click 'Solve Here' to have StarSense perform a plate-solve");
            _alignView.SetRightButton("Cancel", () => _EndAlignment());
            _alignView.SetLeftButton("Solve Here", () => _StarSenseCaptureSolveHere(() => _StarSenseSlewToCapturePoint(), () => {
                SELMENEX.StarSense.Halt();
                _StarSenseSlewToCapturePoint();
            }));
            // Disables the view's slew control on this screen.
            _alignView.SetSlewControlValid(false);
        }

        /// <summary>
        /// Visits each queued direction in turn, slewing, capturing and solving there. A direction
        /// whose plate solve fails goes back to the end of the queue. attemptsRemaining drops on
        /// every visit, so with the start value of 3 it goes 3→2, 2→1, then 1→0, after which the
        /// direction is dropped even if unsolved. When the queue is empty, _EndAlignment decides
        /// the result.
        /// </summary>
        private void _StarSenseRunAllPoints(List<AltAz> locations) {
            Action cancelCapture = null;
            // Seeded from the clock, so each run jitters its directions differently.
            Random rand = new Random((int)DateTime.Now.Ticks);
            Queue<ImageLocation> imageLocations = new Queue<ImageLocation>();
            locations.ForEach(altAz => imageLocations.Enqueue(new ImageLocation { location = altAz, attemptsRemaining = 3, hasSolved = false }));
            Action gotoNextAndMonitor = null;
            // Declared first and assigned afterwards so that the lambda can call itself for the
            // next queue entry.
            gotoNextAndMonitor = () => {
                ImageLocation nextLocation = imageLocations.Dequeue();
                nextLocation.attemptsRemaining--;
                // NextDouble()/25 adds 0 to 0.04 rad (up to about 2.3 degrees) to each axis. For
                // example, 45 degrees alt (0.785 rad) becomes at most about 0.825 rad, which
                // offsets repeated visits to the same spot.
                double randomAz = nextLocation.location.Az.Rads + rand.NextDouble() / 25;
                double randomAlt = nextLocation.location.Alt.Rads + rand.NextDouble() / 25;
                SELMENEX.Mount.GotoAltAz(randomAlt, randomAz);
                System.Threading.Thread.Sleep(500);
                _alignView.Reset();
                _alignView.SetTitle("Mount Slewing");
                _alignView.SetView(new MountMovingAlignPanel());
                _alignView.SetPeriodicEventHandler(() => {
                    if(SELMENEX.Mount.IsLastSlewComplete) {
                        // Built on the first finished slew and reused after that; cancelling a
                        // capture halts StarSense and ends the alignment.
                        cancelCapture = cancelCapture ?? (() => {
                            SELMENEX.StarSense.Halt();
                            _EndAlignment();
                        });
                        _StarSenseCaptureSolveHere(() => {
                            // lastPlateSolved is read after the capture reports ready, so it
                            // describes this visit's solve.
                            if(!SELMENEX.StarSense.Status.lastPlateSolved && nextLocation.attemptsRemaining > 0) {
                                imageLocations.Enqueue(nextLocation);
                            }
                            if(imageLocations.Count > 0) {
                                gotoNextAndMonitor();
                            } else {
                                _EndAlignment();
                            }
                        }, cancelCapture);
                    } else if(SELMENEX.Mount.IsLastSlewAborted) {
                        _EndAlignment();
                    }
                });
                // Cancel during the slew stops the mount and ends the alignment, which may still
                // count as aligned if earlier points gave a usable model.
                _alignView.SetRightButton("Cancel", () => {
                    SELMENEX.Mount.Stop();
                    _EndAlignment();
                });
            };
            gotoNextAndMonitor();
        }

        /// <summary>
        /// Builds the select → slew → center chain. Cancelling during the slew, or during
        /// centering, returns to a fresh selection screen through goBack. Only Cancel on the
        /// selection screen itself calls onCancel.
        /// </summary>
        private void _SelectAndCenterTarget(TargetAction onComplete, Action onCancel) {
            Action goBack = () => _SelectAndCenterTarget(onComplete, onCancel);
            TargetAction slewToTargetComplete = (name, raDec) => _CenterTarget(name, raDec, onComplete, goBack);
            TargetAction slewToTarget = (name, raDec) => _SlewToTarget(name, raDec, slewToTargetComplete, goBack);
            _SelectTarget(slewToTarget, onCancel);
        }

        private void _SelectTarget(TargetAction onComplete, Action onCancel) {
            _alignView.Reset();
            _alignView.SetTitle("Select Target");
            _alignView.SetView("Select a target by clicking an object in the SkyViewer and then click 'Goto'");
            // Refreshes the suggested target list each time the selection screen opens.
            _alignView.ShowSuggestTarget(PointingModelTargetHelper.FindSuggestedTargets(4, 4, 10).GetAll());
            // The 'Goto' button exists only after an object is clicked; each later click replaces
            // it with the new name and coordinates.
            _alignView.SetTargetSelectedListener((name, raDec) => _alignView.SetLeftButton("Goto " + name, () => onComplete(name, raDec)));
            _alignView.SetRightButton("Cancel", onCancel);
        }

        /// <summary>
        /// Starts the slew before building the screen. The handler then checks for an abort before
        /// checking for completion, so an aborted slew is never treated as arrival at the target.
        /// </summary>
        private void _SlewToTarget(string name, RaDec raDec, TargetAction onComplete, Action onCancel) {
            SELMENEX.Mount.GotoRaDec2000(raDec.Ra.Rads, raDec.Dec.Rads);
            _alignView.Reset();
            _alignView.SetTitle("Slewing to Target");
            _alignView.SetView(new MountMovingAlignPanel());
            _alignView.SetRightButton("Cancel", () => {
                SELMENEX.Mount.Stop();
                onCancel();
            });
            _alignView.SetPeriodicEventHandler(() => {
                if(SELMENEX.Mount.IsLastSlewAborted) {
                    onCancel();
                } else if(SELMENEX.Mount.IsLastSlewComplete) {
                    onComplete(name, raDec);
                }
            });
        }

        /// <summary>
        /// Enables the view's slew control so the user can move the mount while centering;
        /// 'Centered' passes the same name and coordinates on to onComplete.
        /// </summary>
        private void _CenterTarget(string name, RaDec raDec, TargetAction onComplete, Action onCancel) {
            _alignView.Reset();
            _alignView.SetTitle("Center Target");
            _alignView.SetView("Center " + name + " in your eye-piece and click 'Centered' when complete");
            _alignView.SetLeftButton("Centered", () => onComplete(name, raDec));
            _alignView.SetRightButton("Cancel", onCancel);
            _alignView.SetSlewControlValid(true);
        }

        /// <summary>
        /// Syncs the model to one star and then always runs _EndAlignment, which may mark the mount
        /// aligned.
        /// </summary>
        private void _SyncMountModel(RaDec raDec) {
            SELMENEX.Mount.SyncRaDec2000(raDec.Ra.Rads, raDec.Dec.Rads);
            _EndAlignment();
        }

        /// <summary>
        /// Adds the centered star as a model point. When the model already has points, an error
        /// above 4 (shown to the user as degrees) asks for confirmation first. For example, an
        /// error of 5.3 shows '5.3 degrees', and answering No skips the point. The first point is
        /// never checked.
        /// </summary>
        private void _UpdateMountModel(RaDec raDec) {
            double posErr = SELMENEX.Mount.CheckCalPointError(raDec.Ra.Rads, raDec.Dec.Rads);
            int numPoints = SELMENEX.Mount.PointXP.NumCalPoints;
            if(numPoints > 0 && posErr > 4) {
                DialogResult r = ThemedMessageBox.Show("You are very far away (" + posErr.ToString("0.0") + " degrees) from where this point is expected to be. " +
                    "Check that you are aligning to the correct location. Do you want to add this point?",
                    "Suspicious point", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if(r != DialogResult.Yes) {
                    return;
                }
            }
            SELMENEX.Mount.ModelRaDec2000(raDec.Ra.Rads, raDec.Dec.Rads);
        }

        /// <summary>
        /// Puts the mount into a known starting pose for its type and then runs nextStep. A GEM
        /// homes to its switches, or has its axes set at the index marks, with encoders at 90/90
        /// degrees. A wedge starts at 180/0, and an alt-az mount pointing north and level starts at
        /// 0/0. Each branch starts tracking and centers the sky view first.
        /// </summary>
        private void _GotoHomeThen(Action nextStep) {
            Action onComplete = () => {
                // Runs again after homing or after 'Skip', so the encoders read 90/90 at the home
                // pose whatever the switches left them at.
                SELMENEX.Mount.SetEncodersAndWait(MathUtil.DegsToRads(90), MathUtil.DegsToRads(90));
                SELMENEX.Mount.StartTrackingAndWait();
                // Pause after tracking starts, before the sky view is centered on the telescope.
                System.Threading.Thread.Sleep(500);
                SELMENEX.User.CenterTelescope();
                nextStep();
            };
            Action onCancel = () => {
                SELMENEX.Mount.Stop();
                _EndAlignment();
            };
            _alignView.Reset();
            if(SELMENEX.Mount.Info.IsGem) {
                if(SELMENEX.Mount.Info.HasSwitches) {
                    SELMENEX.Mount.SetEncodersAndWait(MathUtil.DegsToRads(90), MathUtil.DegsToRads(90));
                    _alignView.SetTitle("Home Switches");
                    _alignView.SetView("Is the mount ready to move to the home switches?");
                    _alignView.SetLeftButton("Ready", () => {
                        SELMENEX.Mount.FindHome();
                        _alignView.Reset();
                        _alignView.SetTitle("Home Switches");
                        _alignView.SetView(new MountMovingAlignPanel { Label = "Homing Mount" });
                        _alignView.SetRightButton("Cancel", onCancel);
                        _alignView.SetPeriodicEventHandler(() => {
                            // Clears the handler before continuing, so the home-complete branch
                            // fires once.
                            if(SELMENEX.Mount.IsFindHomeComplete) {
                                _alignView.SetPeriodicEventHandler(null);
                                onComplete();
                            }
                        });
                    });

                    // Skipping trusts that the mount is already at home and continues as if homing
                    // had finished.
                    _alignView.SetRightButton("Skip", onComplete);
                } else {
                    SELMENEX.Mount.SetEncodersAndWait(MathUtil.DegsToRads(90), MathUtil.DegsToRads(90));
                    _alignView.SetTitle("Move to Index Marks");
                    _alignView.SetView("Please move your mount's RA and Dec axes to the index marks and click 'Ready' once complete");
                    _alignView.SetRightButton("Cancel", () => _EndAlignment());
                    _alignView.SetLeftButton("Ready", onComplete);
                    _alignView.SetSlewControlValid(false);
                }
            } else if(SELMENEX.Mount.Info.WedgeEnable) {
                _alignView.SetTitle("Wedge Initialization");
                // Latitude above 0 means the northern hemisphere, so the user is told to point
                // south; at or below 0 the text says north.
                _alignView.SetView("Please point your telescope so that it is parallel to the wedge plate and approximately due " + (SELMENEX.Mount.LatestStatus.LatitudeDegsNorth > 0 ? "South" : "North"));
                _alignView.SetRightButton("Cancel", () => _EndAlignment());
                _alignView.SetLeftButton("Ready", () => {
                    // MountType Wedge here and Fork in the alt-az branch are the values _EndAlignment
                    // tests to decide whether ASPA can be offered.
                    SELMENEX.Mount.PointXP.MountType = MountTypes.Wedge;
                    SELMENEX.Mount.PointXP.EnableTermsForEquatorial();
                    SELMENEX.Mount.SetEncodersAndWait(MathUtil.DegsToRads(180), MathUtil.DegsToRads(0));
                    SELMENEX.Mount.StartTrackingAndWait();
                    System.Threading.Thread.Sleep(500);
                    SELMENEX.User.CenterTelescope();
                    nextStep();
                });
                _alignView.SetSlewControlValid(false);
            } else {
                _alignView.SetTitle("North and Level");
                _alignView.SetView("In order to begin the alignment with your alt-az mount, please point your telescope approximately towards the Northern horizon.");
                _alignView.SetRightButton("Cancel", () => _EndAlignment());
                _alignView.SetLeftButton("Ready", () => {
                    SELMENEX.Mount.PointXP.MountType = MountTypes.Fork;
                    SELMENEX.Mount.PointXP.EnableTermsForAltAz();
                    SELMENEX.Mount.SetEncodersAndWait(MathUtil.DegsToRads(0), MathUtil.DegsToRads(0));
                    SELMENEX.Mount.StartTrackingAndWait();
                    System.Threading.Thread.Sleep(500);
                    SELMENEX.User.CenterTelescope();
                    nextStep();
                });
                _alignView.SetSlewControlValid(false);
            }
        }

        /// <summary>
        /// Offers four default directions or the panel's custom list; both feed the same capture
        /// queue.
        /// </summary>
        private void _StarSenseSelectAutoAlignment() {
            StarSenseAutoChoicesAlignPanel panel = new StarSenseAutoChoicesAlignPanel();
            _alignView.Reset();
            _alignView.SetTitle("StarSense Automatic");
            _alignView.SetView(panel);
            _alignView.SetRightButton("Cancel", () => _EndAlignment());
            panel.Default4Click = () => {
                // All four default points are at 45 degrees altitude, at azimuths 315, 225, 45 and
                // 135, one in each quadrant.
                List<AltAz> locations = new List<AltAz> { AltAz.FromDegs(45, 315), AltAz.FromDegs(45, 225), AltAz.FromDegs(45, 45), AltAz.FromDegs(45, 135) };
                _StarSenseRunAllPoints(locations);
            };
            panel.UseCustomPoints = (locations) => _StarSenseRunAllPoints(locations);
        }

        /// <summary>
        /// Cancels the park and clears IsAligning but leaves the view as it is.
        /// </summary>
        private void _ParkCancel() {
            SELMENEX.Mount.CancelPark();
            this.IsAligning = false;
        }

        /// <summary>
        /// Polls until the mount task is Parked, then offers to disconnect. Disconnecting first
        /// deletes the alignment, because a parked and disconnected mount needs a new one.
        /// </summary>
        private void _WaitForPark() {
            _alignView.Reset();
            _alignView.SetTitle("Parking mount");
            _alignView.SetRightButton("Cancel", () => _ParkCancel());
            _alignView.SetView(new MountMovingAlignPanel());
            _alignView.SetPeriodicEventHandler(() => {
                if(SELMENEX.Mount.MountTask == MountTask.Parked) {
                    _alignView.Reset();
                    _alignView.SetTitle("Mount parked");
                    _alignView.SetView("The mount is now parked");
                    _alignView.SetLeftButton("Disconnect", () => {
                        DeleteAlignment();
                        SELMENEX.Connection.Disconnect();
                        this.IsAligning = false;
                    });
                    _alignView.SetRightButton("Cancel", () => _ParkCancel());
                }
            });
        }
    }
}
