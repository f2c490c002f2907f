/*
 * Drives the mount-alignment wizard. Each public Run method sets IsAligning, records the chosen
 * method in _method and usually starts with _GotoHome, which shows a homing or index-mark form and
 * calls the supplied continuation only after that form reports success. The continuation opens an
 * alignment form through _ShowForm, which records it in _alignmentForm and reuses the last window
 * position. SetSelectedTarget stores the chosen target and forwards it to the current
 * _targetListener, and the form callbacks use that target to slew, sync or add model points. Runs
 * end in _EndAlignment, reached from a Finish or add action or from a form's FormClosing handler,
 * which marks the mount aligned or not from the motor-offset quality and may then offer a polar
 * alignment. ForceCloseAlignment and DeleteAlignment end a run from outside, and the closing
 * handlers check IsAligning so that such an end does not carry the sequence on.
 */
#define TRACE

using System;
using System.Drawing;
using System.Windows.Forms;

using PWI4Core;
using SYNORO.Forms;
using PWLib.Astro;
using PWLib.Maths;
using MountAlignmentStatus = PWI4Core.MountAlignmentStatus;
using PWLibForms.Forms;
using PWLibForms;

namespace SYNORO
{
    /*
     * This class hold the functions to the various modes that can be run when performing 
     * an alignment.  It is the primary interface between the MainForm and the
     * alignment process.
     * */
    public class MountAlignmentHelper
    {
        /* Alignment Method Methods */

        public bool IsAligning { get; private set; } = false;
        /// <summary>
        /// Set by _EndAlignment when the motor-offset quality is not BAD, and by a successful
        /// pointing-model load. It is cleared by DeleteAlignment and by a BAD end. When it is true,
        /// RunManualAlignment skips homing and a StarSense calibration deletes the alignment.
        /// </summary>
        public bool AlignmentComplete { get; private set; } = false;
        /// <summary>
        /// Set when the ASPA form reports completion, and cleared only by DeleteAlignment. While it
        /// is true, _EndAlignment does not offer ASPA again.
        /// </summary>
        public bool AspaCompleted { get; private set; } = false;
        /// <summary>
        /// Read by _EndAlignment so that StarSense is halted once a StarSense run ends.
        /// </summary>
        public bool IsAligningWithStarSense { get; private set; } = false;

        /// <summary>
        /// The target that the Goto, sync and add-to-model callbacks act on. Both fields stay null
        /// until SetSelectedTarget or the first RunAddAlignmentReference overload assigns them.
        /// </summary>
        private string _AlignmentTargetName = null;
        private RaDec _AlignmentTargetLocation = null;

        /// <summary>
        /// Kept current by _LocationChanged, so each new wizard form opens where the previous one
        /// was last moved. It starts at (200, 200).
        /// </summary>
        private Point _formStartingPoint = new Point(200, 200);

        private Form _owner;
        /// <summary>
        /// The form that receives SetSelectedTarget notifications. It is replaced each time a form
        /// that accepts targets is opened.
        /// </summary>
        private TargetSelectedListener _targetListener;

        /// <summary>
        /// Lets the shared steps behave per method: AddToModel syncs for LOAD_ALIGNMENT and ends
        /// after one point for ADD_REF, and ADD_REF skips the end-quality prompt and the completion
        /// message. _EndAlignment resets it to NONE.
        /// </summary>
        ALIGNMENT_METHOD _method { get; set; }

        private enum ALIGNMENT_METHOD
        {
            NONE,
            MANUAL,
            QUICK,
            SS_AUTO,
            SS_MANUAL,
            ASPA,
            ADD_REF,
            LOAD_ALIGNMENT
        }

        /// <summary>
        /// The form most recently shown by _ShowForm, or the star-selection form during a
        /// calibration. ForceCloseAlignment and DeleteAlignment close this form.
        /// </summary>
        private Form _alignmentForm;

        /// <summary>
        /// The owner becomes the Owner of every wizard form and of the completion message.
        /// </summary>
        public MountAlignmentHelper(Form owner)
        {
            _owner = owner;
        }
        /* Popup Launching Methods */
        public void SetSelectedTarget(string name, RaDec location)
        {
            // The target is stored before the listener is notified, so the callbacks see it even
            // if the notification throws.
            _AlignmentTargetName = name;
            _AlignmentTargetLocation = location;

            // Any exception from the listener is swallowed. That includes the
            // NullReferenceException raised when no listener has been assigned yet.
            try
            {
                _targetListener.TargetSelected(name, location);
            }
            catch { }
        }

        public void ForceCloseAlignment()
        {
            // Only the form from the last _ShowForm is closed. Nothing happens when no run is
            // active.
            if(IsAligning)
            {
                try
                {
                    // Detached before Close, which reports UserClosing, so the quality prompt,
                    // the ASPA prompt and _EndAlignment do not run on a forced close.
                    _alignmentForm.FormClosing -= _AlignmentFormClosing;
                    _alignmentForm.FormClosing -= _AspaClosing;
                }
                catch { }
                // The flags are cleared before Close, so closing handlers that test IsAligning
                // neither continue the sequence nor end it a second time.
                IsAligning = false;
                IsAligningWithStarSense = false;
                _method = ALIGNMENT_METHOD.NONE;

                _alignmentForm.Close();
            }
        }

        /// <summary>
        /// Homes the mount first, then asks for a pointing-model file. After a successful load, the
        /// manual form opens, and there a single Add to Model syncs the model instead of adding a
        /// point.
        /// </summary>
        public void RunLoadAlignment()
        {
            IsAligning = true;
            _method = ALIGNMENT_METHOD.LOAD_ALIGNMENT;
            _GotoHome(() =>
            {
                // A true result means the file loaded. If the dialog was cancelled,
                // _ShowLoadPointingModel has already called DeleteAlignment itself.
                if (_ShowLoadPointingModel() == true)
                {
                    _OpenManualAlignForm();
                }
                else
                {
                    // The homing form has already closed after its success, so these flags have to
                    // be cleared here to end the run after a failed load.
                    AlignmentComplete = false;
                    IsAligning = false;
                }
            });
            
        }

        /* Selected by user to perform a StarSense Alignment */
        public void RunStarSenseAutoAlignment()
        {
            // The flags are set before homing, so the homing form's closing handler sees
            // IsAligning and can end the run if the user cancels.
            IsAligning = true;
            IsAligningWithStarSense = true;
            _method = ALIGNMENT_METHOD.SS_AUTO;    
            _GotoHome(() => {
                // Calibration is optional. When it is chosen, the auto form opens from the
                // calibration selection form's closing handler instead of opening directly.
                if (_AskAboutStarSenseCalibration())
                    _RunStarSenseCalibrate(() => _OpenStarSenseAuto());
                else
                    _OpenStarSenseAuto();
            });   
        }

        /* Select by user to perform a StarSense alignment by selecting targets manually */
        public void RunStarSenseManualAlignment()
        {
            // Same sequence as the auto mode, but it finishes in the StarSense form where the user
            // picks the targets.
            IsAligning = true;
            IsAligningWithStarSense = true;
            _method = ALIGNMENT_METHOD.SS_MANUAL;

            _GotoHome(() => { 
                if (_AskAboutStarSenseCalibration())
                    _RunStarSenseCalibrate(() => _OpenStarSenseManual());
                else
                    _OpenStarSenseManual();
            });
        }

        /* Selected by the user to perform a calibration via the main menu */
        public void RunStarSenseCalibrate()
        {
            // Menu-started calibration does no homing. The continuation runs when the selection
            // form closes while IsAligning is still true.
            _RunStarSenseCalibrate(() =>
            {
                if (SELMENEX.MountService.StarSenseStatus.calibrationSucceeded && AlignmentComplete)
                {
                    ThemedMessageBox msg = new ThemedMessageBox
                    {
                        Message = "Any previous alignment is no longer valid and will require you to perform a new alignment.",
                        Caption = "Alignment Reset"
                    };

                    msg.SetIconType(MessageBoxIcon.Asterisk);
                    msg.AddButton("OK", DialogResult.OK);

                    msg.ShowDialog();
                    DeleteAlignment();
                }
                // This run never reaches _EndAlignment, so the flags are reset here.
                IsAligning = false;
                IsAligningWithStarSense = false;
                _method = ALIGNMENT_METHOD.NONE;
            });
            
        }

        /* Method invoked when a calibration shall be performed via StarSense.  By the time this is invoked,
         * the user should already be pointing at the Home Index Mark.
         * This method opens up the alignment dialog to allow user to select a target for calibration */
        private void _RunStarSenseCalibrate(NextStepDel nextStep)
        {
            // Set when the user declines a retry after a failed calibration. It stops the
            // calibration form's closing handler from re-showing the selection form that is itself
            // being closed.
            bool forceQuit = false;
            // Set here as well because this method is also reached from the menu, where no Run
            // method has set them.
            IsAligning = true;
            IsAligningWithStarSense = true;

            AlignMountWizard_ManualAlignment formAlign = new AlignMountWizard_ManualAlignment();
                        
            // This form only picks one calibration star. Add to Model is reused as the only way
            // forward.
            formAlign.DisableFinishButton();
            formAlign.Text = "Select Star for StarSense Calibration";

            _ShowForm(formAlign);

            // The selection form becomes the listener, so suggested targets picked in it are
            // stored and echoed back to it.
            _targetListener = formAlign;

            formAlign.SetStep(AlignMountWizard_ManualAlignment.STEP.SELECT_TARGET);

            formAlign.CancelSlewClicked = () =>
                    SELMENEX.MountService.Stop();

            formAlign.SuggestedTargetSelected = (string name, RaDec location) => SetSelectedTarget(name, location);

            formAlign.GotoClicked = () =>
                SELMENEX.MountService.GotoRaDec2000(_AlignmentTargetLocation.Ra.Rads, _AlignmentTargetLocation.Dec.Rads);

            // Instead of adding a model point, this callback starts a StarSense calibration on the
            // selected target.
            formAlign.AddToModelClicked = () =>
            {
                // Polls every 100 ms until StarSense reports ready, blocking the thread that runs
                // the callback in the meantime.
                while (!SELMENEX.MountService.StarSenseStatus.isReady)
                    System.Threading.Thread.Sleep(100);

                SELMENEX.MountService.StarSensePerformCalibration(_AlignmentTargetLocation);

                // The selection form is reset to target selection and hidden, so it can be shown
                // again for a retry.
                formAlign.SetStep(AlignMountWizard_ManualAlignment.STEP.SELECT_TARGET);
                formAlign.Hide();

                AlignMountWizard_StarSenseCalibrate formCalib = new AlignMountWizard_StarSenseCalibrate();
                _ShowForm(formCalib);
                // _alignmentForm is pointed back at the selection form rather than at the
                // calibration form just recorded. A forced close or a delete then closes the
                // selection form, and the calibration form, being owned by it, closes with it.
                _alignmentForm = formAlign;

                formCalib.Owner = formAlign;
                // When the calibration form closes by any route other than a declined retry, the
                // selection form is shown again. On success, formAlign.Close follows right after.
                formCalib.FormClosing += (o, e) =>
                {
                    if(!forceQuit)
                    {
                        formAlign.Show();
                    }
                };
                formCalib.CalibrationComplete = () =>
                {
                    if (SELMENEX.MountService.StarSenseStatus.calibrationSucceeded)
                    {
                        string message = "The StarSense center calibration is now complete!";
                        // A calibration invalidates any completed alignment, so the alignment is
                        // deleted and the message says so.
                        if(AlignmentComplete)
                        {
                            message += " Alignment is no longer valid, mount must be re-aligned";
                            DeleteAlignment();
                            // DeleteAlignment clears these, but the run goes on with nextStep.
                            IsAligning = true;
                            IsAligningWithStarSense = true;
                        }

                        ThemedMessageBox msg = new ThemedMessageBox
                        {
                            Message = message,
                            Caption = "Center Calibration Complete"
                        };

                        msg.SetIconType(MessageBoxIcon.Asterisk);
                        msg.AddButton("OK", DialogResult.OK);

                        msg.ShowDialog();
                        // Closing the selection form fires its FormClosing handler, which stops
                        // the mount and, with IsAligning true, runs nextStep.
                        formCalib.Close();
                        formAlign.Close();

                        
                    }
                    else
                    {
                        ThemedMessageBox msg = new ThemedMessageBox
                        {
                            Message = "The StarSense calibration failed, would you like to select another star to attempt another calibration?",
                            Caption = "Center Calibration Failed"
                        };

                        msg.SetIconType(MessageBoxIcon.Question);
                        msg.AddButton("Yes, Select Another Star", DialogResult.OK);
                        msg.AddButton("No, Skip Calibration", DialogResult.Cancel);

                        // On a retry, the selection form comes back at SELECT_TARGET because of
                        // the reset made before calibration.
                        if (msg.ShowDialog() == DialogResult.OK )
                        {
                            formCalib.Close();
                            formAlign.Show();                            
                        }
                        else
                        {
                            // Declining ends the calibration, not the run: the selection form's
                            // closing handler still calls nextStep.
                            forceQuit = true;
                            formAlign.Close();
                        }
                        
                    }
                    
                };
            };
            // Every way out of the selection form stops any slew and continues with nextStep,
            // unless the alignment was ended from outside (a forced close).
            formAlign.FormClosing += (o, e) =>
            {
                // Stopped on every close, so a slew started from this form never continues
                // unattended.
                SELMENEX.MountService.Stop();

                if (IsAligning)
                    nextStep();
            };
        }

        /* Method run when the user selects the "Manual Alignment" mode from the Align Mount Menu */
        public void RunManualAlignment()
        {
            // If an alignment already exists, homing is skipped, so the encoder values from the
            // earlier homing stay in place and new points go into the existing model.
            IsAligning = true;
            
            /* The _method variable is used to help keep track of how each step behaves,
             * This allows each step to behave differently depending on what Alignment Method is being used.
             */
            _method = ALIGNMENT_METHOD.MANUAL;
            if (AlignmentComplete == false)
            {
                _GotoHome(() => _OpenManualAlignForm());
            }
            else
            {
                _OpenManualAlignForm();
            }
           
        }
                
        /* Method called when the user selects 'Quick Alignment' mode from the Align Mount Menu */
        public void RunQuickAlignment()
        {
            IsAligning = true;
            
            /* The _method variable is used to help keep track of how each step behaves,
             * This allows each step to behave differently depending on what Alignment Method is being used.
             */
            _method = ALIGNMENT_METHOD.QUICK;

            // No star is used. After homing, the loop spins until LatestStatus reports
            // MotorsHaveBeenOffset, then the run ends.
            _GotoHome(
                () => {
                    while (SELMENEX.MountService.LatestStatus.MotorsHaveBeenOffset == false)
                    {
                    }
                    _EndAlignment();
                }
            );
        }

        public void RunAspa()
        {
            IsAligning = true;
            /* The _method variable is used to help keep track of how each step behaves,
             * This allows each step to behave differently depending on what Alignment Method is being used.
             */
            _method = ALIGNMENT_METHOD.ASPA;

            // ASPA needs no homing. A user close goes through _AspaClosing, which asks for
            // confirmation first.
            AlignMountWizard_ASPAForm form = new AlignMountWizard_ASPAForm();
            _ShowForm(form);
            _targetListener = form;

            form.FormClosing += _AspaClosing;

            form.SuggestedTargetSelected = (string name, RaDec location) => SetSelectedTarget(name, location); 
            
            // The closing handler is detached first so completion does not prompt. AspaCompleted
            // is set before _EndAlignment so that ASPA is not offered again.
            form.Completed += () =>
            {
                form.FormClosing -= _AspaClosing;
                form.Close();
                
                AspaCompleted = true;
                _EndAlignment();
            };
 
        }

        /// <summary>
        /// Adds one reference for a known target. With jumpToCenterTarget true, the slew is skipped
        /// and the form opens on the centring step; otherwise a slew starts and the form opens on
        /// the slewing step.
        /// </summary>
        public void RunAddAlignmentReference(string target, RaDec location, bool jumpToCenterTarget)
        {
            IsAligning = true;
            /* The _method variable is used to help keep track of how each step behaves,
             * This allows each step to behave differently depending on what Alignment Method is being used.
             */
            _method = ALIGNMENT_METHOD.ADD_REF;
            // The target is stored before the form opens, because under ADD_REF the form is
            // preloaded with it.
            _AlignmentTargetName = target;
            _AlignmentTargetLocation = location;
            
            
            if(jumpToCenterTarget)
                _OpenManualAlignFormOnStep(AlignMountWizard_ManualAlignment.STEP.CENTER_TARGET);
            else
            {
                SELMENEX.MountService.GotoRaDec2000(_AlignmentTargetLocation.Ra.Rads, _AlignmentTargetLocation.Dec.Rads);
                _OpenManualAlignFormOnStep(AlignMountWizard_ManualAlignment.STEP.SLEWING);
            }
        }

        /// <summary>
        /// Here the user picks the target in the form. With useStarSense true, the StarSense manual
        /// form is used.
        /// </summary>
        public void RunAddAlignmentReference(bool useStarSense)
        {
            IsAligning = true;
            /* The _method variable is used to help keep track of how each step behaves,
             * This allows each step to behave differently depending on what Alignment Method is being used.
             */
            _method = ALIGNMENT_METHOD.ADD_REF;

            if(useStarSense)
            {
                IsAligningWithStarSense = true;
                _OpenStarSenseManual();
            }
            else
                _OpenManualAlignForm();
        }

        /// <summary>
        /// Clears every flag, marks the mount unaligned and clears the calibration points. The
        /// flags are cleared before a visible alignment form is closed, so handlers that test
        /// IsAligning do not carry the sequence on.
        /// </summary>
        public void DeleteAlignment()
        {
            IsAligning = false;
            IsAligningWithStarSense = false;
            AlignmentComplete = false;
            AspaCompleted = false;
            SELMENEX.MountService.SetAligned(false);

            SELMENEX.MountService.PointXPCore.ClearCalPoints();

            if (_alignmentForm != null && _alignmentForm.Visible)
            {
                _alignmentForm.Close();
            }
        }

        // AlignMountWizard helper methods
        
        /* Opens a dialog so that the  user can select and load an existing .POINTXP alignment profile
         * from disk.
         */
        bool _ShowLoadPointingModel()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "PointXP files (*.pxp)|*.pxp|All files|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        SELMENEX.MountService.PointXP.LoadFile (
                            openFileDialog.FileName);
                        
                        // AlignmentComplete is set as soon as the file loads, before the one-star
                        // sync that follows.
                        AlignmentComplete = true;

                        ThemedMessageBox msg = new ThemedMessageBox
                        {
                            Message = "The alignment model has been loaded, now please align on one star to sync the model",
                            Caption = "Alignment Loaded"
                        };

                        msg.SetIconType(MessageBoxIcon.Asterisk);
                        msg.AddButton("Ok", DialogResult.OK);

                        msg.ShowDialog();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A load error returns false without calling DeleteAlignment. Only a
                        // cancelled dialog resets the alignment.
                        ThemedMessageBox.ShowError("Unable to load pointing model: " + ex.Message);
                        return false;
                    }
                }
                DeleteAlignment();
                return false;
            }
        }

        /// <summary>
        /// Always true for ADD_REF. For other methods, the user is asked only when
        /// EndAlignmentStatus is below GOOD, and "Go back" returns false so the closing form stays
        /// open.
        /// </summary>
        bool _OkToEndAlignment()
        {
            if (_method != ALIGNMENT_METHOD.ADD_REF)
            {
                MountAlignmentStatus.StatusItem eas = SELMENEX.MountAlignmentStatus.EndAlignmentStatus;
                if (eas.Quality < MountAlignmentStatus.StatusItem.QUALITY.GOOD)
                {
                    ThemedMessageBox msg = new ThemedMessageBox
                    {
                        Message = eas.Text,
                        Caption = "Finish Alignment"
                    };

                    msg.SetIconType(MessageBoxIcon.Warning);
                    msg.AddButton("Yes, end alignment", DialogResult.OK);
                    msg.AddCancelButton("Go back", DialogResult.Cancel);

                    DialogResult result = msg.ShowDialog();

                    if (result != DialogResult.OK)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
                return true;

        }


        bool _AskAboutAspa()
        {
            ThemedMessageBox msg = new ThemedMessageBox
            {
                Message = "Would you like to perform a polar alignment via Dorrovan's All-Star Polar Alignment routine?",
                Caption = "All-Star Polar Alignment"
            };

            msg.SetIconType(MessageBoxIcon.Asterisk);
            msg.AddButton("Yes, Perform ASPA", DialogResult.OK);
            msg.AddCancelButton("No, Finish Alignment", DialogResult.Cancel);

            DialogResult result = msg.ShowDialog();

            // True only when the user picks the "Yes, Perform ASPA" button.
            return result == DialogResult.OK;
        }
        
        /// <summary>
        /// Asks only while the AskForStarSenseCenterCalibrate setting is on; otherwise it returns
        /// false without showing anything.
        /// </summary>
        bool _AskAboutStarSenseCalibration()
        {
            if(SELMENEX.Settings.AskForStarSenseCenterCalibrate)
            {
                ThemedMessageBox msg = new ThemedMessageBox
                {
                    Message = "If you have just attached StarSense to your telescope, it is highly recommended that you calibrate StarSense.\n\n" +
                        "Calibration requires centering a single star in the telescope and allowing StarSense to capture an image. It will then self-calibrate.",
                    Caption = "Would you like to calibrate StarSense?"
                };

                msg.SetIconType(MessageBoxIcon.Asterisk);

                CheckBox cb = msg.AddCheckbox("Do not show again");

                msg.AddButton("Yes, Calibrate StarSense", DialogResult.OK);
                msg.AddButton("No", DialogResult.Cancel);

                bool retVal = msg.ShowDialog() == DialogResult.OK;

                // The checkbox state is saved whatever answer is given. Ticking it turns the
                // question off.
                SELMENEX.Settings.AskForStarSenseCenterCalibrate = !cb.Checked;
                
                SELMENEX.Settings.Save();

                return retVal;
            }

            return false;
            
        }

        void _EndAlignment()
        {
            // Captured before the flags are cleared, so StarSense can still be halted at the end.
            bool wasAligningWithStarSense = IsAligningWithStarSense;
            IsAligning = false;
            IsAligningWithStarSense = false;

            // Set appropriate states here
            if (SELMENEX.MountAlignmentStatus.MotorOffsetStatus.Quality != MountAlignmentStatus.StatusItem.QUALITY.BAD)
            {
                // Any motor-offset quality other than BAD counts as success: the mount is marked
                // aligned and starts tracking.
                SELMENEX.MountService.SetAligned(true);
                SELMENEX.MountService.StartTracking();
                AlignmentComplete = true;


                double polarAz, polarAlt, polarRot;

                
                // ADD_REF runs end without the completion message.
                if (_method != ALIGNMENT_METHOD.ADD_REF)
                {
                    ThemedMessageBox msg = new ThemedMessageBox
                    {
                        Message = "Alignment complete!\n\nYou may add more alignment references whenever by selecting the 'Add Star(s) to Model' button.",
                        Caption = "Alignment Complete"
                    };

                    msg.SetIconType(MessageBoxIcon.Asterisk);
                    msg.AddButton("OK", DialogResult.OK);
                    msg.Owner = _owner;
                    msg.ShowDialog();
                }
                
                // Reset before the ASPA offer, because RunAspa sets its own method.
                _method = ALIGNMENT_METHOD.NONE;

                SELMENEX.MountService.PointXPCore.GetEquatorialPolarAlignmentAdjustments(out polarAz, out polarAlt, out polarRot);

                // ASPA is offered only when all of these hold: the mount type is not AltAzOrGem,
                // ASPA has not been done, the polar status is GOOD or better, and the altitude or
                // azimuth error is over 1 degree (about 0.01745 rad). For example, polarAlt 0.03
                // rad qualifies, while 0.01 rad on both axes does not.
                if (SELMENEX.MountService.PointXP.MountType != PointXPType.AltAzOrGem &&
                    !AspaCompleted && 
                    SELMENEX.MountAlignmentStatus.PolarAlignmentStatus.Quality >= MountAlignmentStatus.StatusItem.QUALITY.GOOD && 
                    (Math.Abs(polarAlt) > MathUtil.DegsToRads(1.0) ||
                    Math.Abs(polarAz) > MathUtil.DegsToRads(1.0)))
                {
                    if (_AskAboutAspa())
                    {
                        // RunAspa starts a new run, so IsAligning becomes true again right after
                        // being cleared above.
                        RunAspa();
                    }
                }
            }
            else
            {
                // With BAD quality, the mount is marked unaligned and stopped, and the alignment
                // is dropped.
                SELMENEX.MountService.SetAligned(false);
                SELMENEX.MountService.Stop();
                AlignmentComplete = false;
                _method = ALIGNMENT_METHOD.NONE;
            }   
            
            // StarSense is halted after every StarSense run, whether or not it succeeded.
            if(wasAligningWithStarSense)
                SELMENEX.MountService.StarSenseHalt();
        }

        /* Method used to open a specifc step in the ManualAlignment sequence by launching a new
         * form and providing a pointer to the correct form to execute.
         */
        void _OpenManualAlignForm()
        {
            _OpenManualAlignFormOnStep(AlignMountWizard_ManualAlignment.STEP.SELECT_TARGET);
        }

        void _OpenManualAlignFormOnStep(AlignMountWizard_ManualAlignment.STEP step)
        {
            AlignMountWizard_ManualAlignment form = new AlignMountWizard_ManualAlignment();
            _ShowForm(form);
            // Closing the form ends the run. The Finish and single-point paths detach this handler
            // first, so _EndAlignment runs only once.
            form.FormClosing += _AlignmentFormClosing;
            _targetListener = form;
               
            // Under ADD_REF, the form starts with the target already chosen.
            if (_method == ALIGNMENT_METHOD.ADD_REF)
                form.TargetSelected(_AlignmentTargetName, _AlignmentTargetLocation);

            form.SetStep(step);
            
            form.CancelSlewClicked = () =>
                SELMENEX.MountService.Stop();
            form.GotoClicked = () =>
                SELMENEX.MountService.GotoRaDec2000(_AlignmentTargetLocation.Ra.Rads, _AlignmentTargetLocation.Dec.Rads);
            form.AddToModelClicked = () =>
            {
                // A loaded model needs only one sync on the target, and then the run ends.
                if (_method == ALIGNMENT_METHOD.LOAD_ALIGNMENT)
                {
                    SELMENEX.MountService.SyncRaDec2000(_AlignmentTargetLocation.Ra.Rads,
                        _AlignmentTargetLocation.Dec.Rads);
                    form.FormClosing -= _AlignmentFormClosing;
                    form.Close();
                    _EndAlignment();
                }
                else
                {
                    //Check that we're not clicking the "wrong" star
                    double error = SELMENEX.MountService.CheckCalPointError(_AlignmentTargetLocation.Ra.Rads,
                        _AlignmentTargetLocation.Dec.Rads);
                    int numCalPoints = SELMENEX.MountService.PointXP.NumCalPoints;
                    // Checked only once the model has at least one point. For example, an error of
                    // 5.3 (shown as "5.3 degrees") asks first, and a "No" returns from the
                    // callback, so nothing is added and the form stays open.
                    if (numCalPoints > 0 && error > 4.0)
                    {
                        DialogResult dr = ThemedMessageBox.Show("You are very far away (" + error.ToString("0.0") + " degrees) from where this point is expected to be. Check that you are aligning to the correct location. Do you want to add this point?", "Suspicious point", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // For MANUAL runs, the form stays open after this point so more stars can be
                    // added before Finish.
                    SELMENEX.MountService.ModelRaDec2000(_AlignmentTargetLocation.Ra.Rads,
                        _AlignmentTargetLocation.Dec.Rads);

                    // ADD_REF ends after a single point.
                    if (_method == ALIGNMENT_METHOD.ADD_REF)
                    {
                        form.FormClosing -= _AlignmentFormClosing;
                        form.Close();
                        _EndAlignment();
                    }
                }
            };
            form.SuggestedTargetSelected = (string name, RaDec location) => SetSelectedTarget(name, location);
            form.FinishAlignmentClicked = () =>
            {
                form.FormClosing -= _AlignmentFormClosing;
                form.Close();

                _EndAlignment();
            };
        }

        void _LocationChanged(object sender, EventArgs e)
        {
            // Tracks each move of a wizard form so the next form opens at the same place.
            _formStartingPoint = (sender as Form).Location;
        }

        void _ShowForm(Form f)
        {
            // Location is assigned after Show, so the form is placed at the stored point once it
            // is visible.
            f.Owner = _owner;
            f.LocationChanged += _LocationChanged;
            f.Show();
            f.Location = _formStartingPoint;
            // Records the form as the current one, for ForceCloseAlignment and DeleteAlignment.
            _alignmentForm = f;
        }

        void _OpenStarSenseAuto()
        {
            AlignMountWizard_StarSenseAuto form = new AlignMountWizard_StarSenseAuto();
            _ShowForm(form);
            // The StarSense forms wire only the closing handler, so the run ends when they close.
            form.FormClosing += _AlignmentFormClosing;
        }

        void _OpenStarSenseManual()
        {
            AlignMountWizard_StarSenseManual form = new AlignMountWizard_StarSenseManual();
            _ShowForm(form);
            form.FormClosing += _AlignmentFormClosing;
        }

        delegate void NextStepDel();
        
        /// <summary>
        /// Picks one of three forms: for a GEM, the index-mark form without switches or the
        /// find-home form with them; for a wedge, an index-mark form with wedge text; otherwise, an
        /// alt-az index-mark form. On success, each sets the encoders, closes the form and runs
        /// nextStep.
        /// </summary>
        void _GotoHome(NextStepDel nextStep)
        {
            // Tells a close after success apart from a cancel, so the closing handler does not end
            // the run that nextStep continues.
            bool homeComplete = false;
            if (SELMENEX.MountService.Info.IsGem)
            {
                Form form;
                if (SELMENEX.MountService.Info.HasSwitches == false)
                    form = new AlignMountWizard_FindIndexMarkForm();
                else
                    form = new AlignMountWizard_FindHomeForm();
                form.StartPosition = FormStartPosition.CenterScreen;
                _ShowForm(form);

                (form as SequentialForm).NextActionAfterSuccess = () =>
                {
                    // A homed GEM starts with both encoders at 90 degrees.
                    SELMENEX.MountService.SetEncoders(MathUtil.DegsToRads(90), MathUtil.DegsToRads(90));
                    homeComplete = true;
                    form.Close();
                    nextStep();

                };
                form.FormClosing += (o, e) =>
                {
                    // A close without success ends the run while it is active. A forced close has
                    // already cleared IsAligning, so it skips this.
                    if (!homeComplete && IsAligning)
                        _EndAlignment();
                };
            }
            else if (SELMENEX.MountService.Info.WedgeEnable)
            {
                AlignMountWizard_FindIndexMarkForm form = new AlignMountWizard_FindIndexMarkForm();
                form.SetMessage("Wedge alignment.  Please point your telescope towards the intersection of the meridan and the celestial equator. Your telescope will be pointed parallel to the wedge plate and away from the horizon.  Some mounts will have index marks.\r\nYou do not need to be exact.");
                form.StartPosition = FormStartPosition.CenterScreen;
                _ShowForm(form);

                (form as SequentialForm).NextActionAfterSuccess = () =>
                {
                    // For a wedge, the model switches to wedge type with equatorial terms, and the
                    // encoders are set to 180 and 0 degrees.
                    SELMENEX.MountService.PointXP.MountType = PointXPType.Wedge;
                    SELMENEX.MountService.PointXP.EnableTermsForEquatorial();
                    SELMENEX.MountService.SetEncoders(MathUtil.DegsToRads(180), MathUtil.DegsToRads(0));
                    homeComplete = true;
                    form.Close();
                    nextStep();

                };
                form.FormClosing += (o, e) =>
                {
                    if (!homeComplete && IsAligning)
                        _EndAlignment();
                };

            }
            else
            {
                AlignMountWizard_FindIndexMarkForm form = new AlignMountWizard_FindIndexMarkForm();
                form.SetMessage("In order to begin the alignment with your alt-az mount, please point your telescope towards the Northern horizon.  You do not need to be exact.");
                form.StartPosition = FormStartPosition.CenterScreen;
                _ShowForm (form);

                (form as SequentialForm).NextActionAfterSuccess = () =>
                {
                    // For alt-az, the model uses alt-az terms, and the encoders are set to 0 and 0
                    // degrees with the telescope at the northern horizon.
                    SELMENEX.MountService.PointXP.MountType = PointXPType.AltAzOrGem;
                    SELMENEX.MountService.PointXP.EnableTermsForAltAz();
                    SELMENEX.MountService.SetEncoders(MathUtil.DegsToRads(0), MathUtil.DegsToRads(0));
                    homeComplete = true;
                    form.Close();
                    nextStep();

                };
                form.FormClosing += (o, e) =>
                {
                    if (!homeComplete && IsAligning)
                        _EndAlignment();
                };
            }
        }

        void _AlignmentFormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close asks for confirmation through _OkToEndAlignment, and a refusal cancels
            // the close. Any other close reason, such as the owner closing, ends the run without
            // asking.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (_OkToEndAlignment())
                {
                    _EndAlignment();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                _EndAlignment();
            }
        }

        void _AspaClosing(object sender, FormClosingEventArgs e)
        {
            ThemedMessageBox msg = new ThemedMessageBox
            {
                Message = "Quiting ASPA now will invalidate your alignment, do you wish to proceed?",
                Caption = "Cancel ASPA"
            };

            msg.SetIconType(MessageBoxIcon.Warning);
            msg.AddButton("Yes, Cancel ASPA", DialogResult.OK);
            msg.AddCancelButton("Go Back", DialogResult.Cancel);

            // TopMost keeps the question above the ASPA form.
            msg.TopMost = true;

            DialogResult result = msg.ShowDialog();

            // Only IsAligning is cleared on confirmation. _EndAlignment is not called and the
            // aligned state is left unchanged here.
            e.Cancel = !(result == DialogResult.OK);
            if (!e.Cancel)
                IsAligning = false;
        }
    }
}
