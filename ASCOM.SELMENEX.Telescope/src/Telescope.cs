using ASCOM.DeviceInterface;
using ASCOM.Utilities;

using CsharpLibrary.Concurrent;

using PWLib;
using PWLib.Astro;
using PWLib.Logging;
using PWLib.Maths;

using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ASCOM.SELMENEX
{
    /// <summary>
    /// ASCOM Telescope driver for SELMENEX.
    /// <para>Version history:</para>
    /// <list type="table">
    /// <listheader><term>Version</term><description>Description</description></listheader>
    /// <item><term>1.0.0</term><description>Initial release</description></item>
    /// </list>
    /// </summary>
    /// <remarks>
    /// SELMENEX requires that ALL REST API requests complete in less than 1 second.  Any request that takes longer will
    /// cause the driver to recieve a timeout response from SELMENEX.  Typically this means that the driver may throw an
    /// error from a request that took too long on the SELMENEX side, but which would have otherwise succeeded.
    /// </remarks>
    [Guid("0ae438fb-34de-4409-a0df-f6ce12777f6b")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId(DriverID)]
    public class Telescope : ITelescopeV3
    {
        private static string DRIVER_REVISION_DATE = "July_1_2020";
        /// <summary>
        /// ASCOM DeviceID (COM ProgID) for this driver.
        /// The DeviceID is used by ASCOM applications to load the driver at runtime.
        /// </summary>
        internal const string DriverID = "ASCOM.SELMENEX.Telescope";
        /// <summary>
        /// Driver description that displays in the ASCOM Chooser.
        /// </summary>
        private static string driverDescription = "ASCOM Telescope Driver for SELMENEX";
        /// <summary>
        /// Logging object for this entire driver.
        /// </summary>
        private AscomLogger _log = null;

        private AscomTelescopeThread _teleThread;

        /// <summary>
        /// stopwatch used to track how much time has passed since the last pulse guide command was issued.
        /// </summary>
        private Stopwatch _timeSinceLastPulseGuideCommand = new Stopwatch();

        private ArrayList actions = new ArrayList() { "Telescope:AddAlignmentReference" };

        private bool _connected = false;

        private string driverVersion = "Never Connected to SELMENEX. DL Assembly date = " + DRIVER_REVISION_DATE;

        /// <summary>
        /// 1234567.0 is a sentinel meaning "not set yet". The target getters throw while a field
        /// still holds it.
        /// </summary>
        private double _targetDeclination = 1234567.0;
        private double _targetRightAscension = 1234567.0;

        // is set when axisrates is first called, since this is the first ASCOM method typically called on the driver.
        private double maxSlewRate = 0;

        //is set when findhome is called and until another track command is executed.
        private bool _atHome = false;

        //is set when park is called and until unpark is executed
        private bool _atPark = false;

        private DriveRates trackingRate = DriveRates.driveSidereal;

        /// <summary>
        /// the right ascension guide rate in degrees/second.
        /// </summary>
        private double _guideRateRa = SIDEREAL_SPEED * 0.85;//should be degs/s. typical speed is 0.85*sidereal

        /// <summary>
        /// the declination guide rate in degrees/second
        /// </summary>
        private double _guideRateDeclination = SIDEREAL_SPEED * 0.85;//should be degs/second. typical speed is 0.85*sidereal

        /// <summary>
        /// for each axis, this boolean specifies if a pulse guide is in progress
        /// </summary>
        private AtomicBool[] _isGuideInProgress = new AtomicBool[2] { new AtomicBool(), new AtomicBool() };

        public static readonly double SIDEREAL_SPEED = 0.0041780747222222225;// degrees/second

        /// <summary>
        /// Tracks if the mount is connected.  Immediately after connecting, the default is false until the first status update is recieved.
        /// </summary>
        private bool _isMountConnected = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Telescope"/> class.
        /// Must be public for the serder to create your object.
        /// </summary>
        public Telescope()
        {
            try
            {
                _log = new AscomLogger("Telescope");
                _log.Info("test");

                Process process = Process.GetCurrentProcess();

                string name = process.MainModule.FileName;
                _log.Info("Initializing Telescope driver for " + name);

                _teleThread = new AscomTelescopeThread(_log);

                _log.Info("Telescope Driver Version: " + DriverVersion);

                //should start the thread off, grab the current status, and then immediately shut itself down
                //this should be long enough for one status message to be parsed.  "immediately" after returning don't
                //expect to be able to read the status
                _log.Info("requesting startup informatoin from SELMENEX");
                // Start then Stop is meant to fetch a single status message from SELMENEX at
                // construction time. Status read straight after the constructor may not be
                // populated yet.
                _teleThread.Start();
                _teleThread.Stop();

                _log.Info("exit telsecope driver constructor");
            }
            catch (Exception e)
            {
                string msg = "An exception was thrown during construction.  This can happen if SELMENEX is not running when the ASCOM driver is loaded." +
                    "   The driver may not work properly." + e;
                // If the AscomLogger constructor itself threw, _log is still null here, and this
                // line throws a NullReferenceException from inside the catch.
                _log.Info(msg);
            }
        }

        public void SetupDialog()
        {
            LogCall(
                delegate ()
                {
                    MessageBox.Show("Configuration is performed through the SELMENEX user interface", "ASCOM Settings");
                });
        }


        #region Generic Common Members

        /// <summary>
        /// each is a pair where the first part is the name of the method, everything after the colon is the arguements seperated by commas.
        /// </summary>
        public ArrayList SupportedActions
        {
            get
            {
                return LogCall(
                  delegate () { return this.actions; }
                );
            }
        }

        public string Action(string actionName, string actionParameters)
        {
            return LogCall(
                delegate ()
                {
                    _log.Info("Call to Action with actionName = " + actionName + " and parameters = " + actionParameters);
                    string[] arguements;
                    switch (actionName)
                    {
                        case "Telescope:AddAlignmentReference":
                            try
                            {
                                arguements = actionParameters.Split(':');
                                // A wrong argument count is logged and reported as a parse
                                // failure.
                                if (arguements.Length != 2)
                                {
                                    _log.Info("Telescope:AddAlignmentReference did not find the correct number of arguments.");
                                    return "1";
                                }
                            }
                            catch (Exception)
                            {
                                _log.Info("ra and dec could not be parsed.  " + actionParameters);
                                // "1" reports a parse failure to the caller, and "0" on success.
                                return "1";
                            }
                            break;

                        default:
                            throw new ActionNotImplementedException(actionName);
                    }
                    // The ra and dec text is put into the query exactly as the client supplied it,
                    // without being parsed or reformatted.
                    SubmitCommand("/mount/add_alignment_reference?ra=" + arguements[0] + "&dec=" + arguements[1]);
                    _teleThread.RefreshStatusNow();
                    return "0";
                }
            );
        }

        public void CommandBlind(string command, bool raw)
        {
            LogCall(command, raw,
                delegate ()
                {
                    CheckConnected("CommandBlind");

                    throw new MethodNotImplementedException("CommandBlind");
                }
            );
        }

        public bool CommandBool(string command, bool raw)
        {
            return LogCall<bool>(command, raw,
                delegate ()
                {
                    CheckConnected("CommandBool");

                    throw new MethodNotImplementedException("CommandBool");
                }
            );
        }

        public string CommandString(string command, bool raw)
        {
            return LogCall<string>(command, raw,
                delegate ()
                {
                    CheckConnected("CommandString");

                    throw new MethodNotImplementedException("CommandString");
                }
            );
        }

        public void Dispose()
        {
            if (_log != null)
            {
                if (_teleThread != null)
                    _teleThread.Stop();
                _teleThread = null;
                _log.Dispose();
                _log = null;
            }
        }

        public bool Connected
        {
            get
            {
                return LogCall(
                    delegate ()
                    {

                        /*This wording should be followed exactly for the Connected property when implementing a driver.
                        In particular, it indicates that the driver always returns telescope information, even when in a connecting or disconnecting state.
                        This behaviour is important as many clients use the Connected property to check for the presence of a telescope and apply telescope information to their GUI.
                        If the driver throws an error in response to reading states, such as Declination, that should be reported via the GUI, 
                        then the client will throw an error and fail to display properly.

                    For the avoidance of doubt, the driver should therefore return valid telescope information at all times, even while changing the Connected property between true and false.
                    True
                        At the start of this call the scope may be connecting to the driver or in the Connected state. 
                        This means that all driver properties and methods that reading and writing of properties should return valid data and 
                        no InvalidOperation exception should be thrown. If however the driver cannot connect to the hardware it shall throw an exception.
                    False
                        At the start of this call the scope may be disconnecting from the driver or in the Disconnected state. 
                        This means that all driver properties and methods that reading and writing of properties should return valid data 
                        and no InvalidOperation exception should be thrown.
                         */
                        return _connected && IsMountConnected;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        // _connected is set before the connection attempt, so IsMountConnected
                        // will query status and try to reconnect. On failure it is cleared again
                        // before the exception reaches the caller.
                        _connected = value;
                        if (value)
                        {
                            try
                            {
                                _TryToConnect();
                                if (!IsMountConnected)
                                {
                                    string msg = "Unable to connect to SELMENEX. Check that the application is running, the mount is connected, and that the mount model has at least one alignment reference" + _teleThread.LastException;
                                    _log.Info(msg);
                                    throw new DriverException(msg);
                                }
                            }
                            catch
                            {
                                _connected = false;
                                throw;
                            }
                        }
                        else
                        {
                            // Disconnecting only stops the status thread. It sends nothing to the
                            // mount.
                            _teleThread.Stop();
                        }
                    }
                );
            }
        }

        private void _TryToConnect()
        {
            _teleThread.Start();
        }

        public string Description
        {
            get
            {
                return LogCall(
                    delegate () { return driverDescription; }
                );
            }
        }

        public string DriverInfo
        {
            get
            {
                return LogCall(
                    delegate () { return "ASCOM Telescope Driver for SELMENEX version " + DriverVersion; }
                );
            }
        }

        public string DriverVersion
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        try
                        {
                            driverVersion = SubmitRequest("/SELMENEX/version") + "  with DLL Assembly Date: " + DRIVER_REVISION_DATE;
                        }
                        catch (Exception)
                        {
                            _log.Info("Error retriving version from SELMENEX.  Returning last known value");
                        }

                        return driverVersion;
                    }
                );
            }
        }

        public short InterfaceVersion
        {
            // set by the driver wizard
            get
            {
                return LogCall(
                    delegate () { return Convert.ToInt16("3"); }
                );
            }
        }

        public string Name
        {
            get
            {
                return LogCall(
                    delegate () { return "SELMENEX_ASCOM_Telescope"; }
                );
            }
        }

        #endregion

        #region ITelescope Implementation

        public double TargetDeclination
        {
            get
            {
                // This is an exact comparison against the sentinel value. No valid RA or
                // declination can equal it, because the setters reject anything outside their
                // ranges.
                if (_targetDeclination == 1234567.0)
                {
                    throw new InvalidOperationException("TargetDeclination should be set before get");
                }
                return _targetDeclination;
            }
            set
            {
                CheckDeclination(value);
                _targetDeclination = value;
            }
        }

        private static void CheckDeclination(double dec)
        {
            // Both ends of -90 to +90 degrees are accepted.
            if (dec < -90 || dec > 90)
            {
                throw new InvalidValueException("Declination value out of range: " + dec);
            }
        }

        public double TargetRightAscension
        {
            get
            {
                if (_targetRightAscension == 1234567.0)
                {
                    throw new InvalidOperationException("TargetRightAscension must be set before get");
                }
                return _targetRightAscension;
            }
            set
            {
                CheckRightAscension(value);
                _targetRightAscension = value;
            }
        }
        private static void CheckRightAscension(double ra)
        {
            // Both ends of 0 to 24 hours are accepted, including 24.
            if (ra > 24 || ra < 0)
            {
                throw new InvalidValueException("Right Ascension value out of range: " + ra);
            }
        }

        public double Altitude
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("Altitude");
                        return LatestStatus.AltitudeDegs;
                    }
                );
            }
        }

        public double Azimuth
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("Azimuth");
                        return LatestStatus.AzimuthDegs;
                    }
                );
            }
        }

        public double Declination
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("Declination");
                        return _teleThread.GetLatestStatus().DecAppDegs;
                    }
                );
            }
        }

        public double RightAscension
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("RightAscension");
                        return _teleThread.GetLatestStatus().RaAppHours;
                    }
                );
            }
        }


        public IAxisRates AxisRates(TelescopeAxes Axis)
        {
            return LogCall(Axis,
                delegate ()
                {
                    CheckConnected("AxisRates");

                        string request = "/mount/maximumslewspeed";
                        string response = SubmitRequest(request);
                        // SELMENEX reports the maximum slew speed in radians per second, and it is
                        // converted to degrees per second here. For example, 0.1 rad/s is about
                        // 5.73 deg/s.
                        double maxSlewSpeedRad = StringUtil.ParseDoubleStrict(response);
                        maxSlewRate = MathUtil.RadsToDegs(maxSlewSpeedRad);
                        _log.Info("Maximum Slew Rate has been set to " + maxSlewRate + "[deg/s]");

                        axisRates = new AxisRates(Axis, maxSlewRate);
                        return axisRates;
                    }
                );
        }

        private AxisRates axisRates;

        public bool CanMoveAxis(TelescopeAxes Axis)
        {
            return LogCall(Axis,
              delegate ()
              {
                    bool bret;
                	switch (Axis)
                	{
                		case TelescopeAxes.axisPrimary: bret = true; break;
                		case TelescopeAxes.axisSecondary: bret = true; break;
                		case TelescopeAxes.axisTertiary: bret = false; break;
                		default: throw new ASCOM.InvalidValueException("CanMoveAxis", Axis.ToString(), "0 to 2");

                	}
                	return bret;
                }
            );
        }

        /// <summary>
        /// The rate is in degrees/second.  Positive rate for Primary is east, positive rate for secondary is north
        /// </summary>
        /// <param name="Axis"></param>
        /// <param name="Rate"></param>
        public void MoveAxis(TelescopeAxes Axis, double Rate)
        {
            LogCall(Axis, Rate,
                delegate ()
                {
                    CheckPark("Move Axis:" + Axis);
                    CheckConnected("MoveAxis");
                    // maxSlewRate stays 0 until AxisRates has been called. The range check below
                    // needs a real limit, otherwise every nonzero rate would be rejected.
                    if (maxSlewRate == 0)
                    {
                        //somehow we haven't seen the MaxSlewRate yet.  Request it.  We should
                        //get a server error here because the client has submitted a request out of order,
                        //but if somehow the AxisRates function was not called, this is an appropriate side
                        //effect method from which to get it.
                        AxisRates(Axis);
                    }
                    _log.Info("Move Axis, rate = " + Rate);
                    // Rates equal to plus or minus the maximum are allowed. A rate of 0 is always
                    // in range and is passed to SELMENEX unchanged.
                    if (Rate > maxSlewRate || Rate < -maxSlewRate)
                    {
                        throw new InvalidValueException("Rate is outside of range.  " + Rate + ".  range must be less than " + maxSlewRate);
                    }

                    int axisNumber;

                    switch (Axis)
                    {
                        case TelescopeAxes.axisPrimary: axisNumber = 0; break;
                        case TelescopeAxes.axisSecondary: axisNumber = 1; break;
                        default: throw new ASCOM.InvalidValueException("Tertiary axis does not support the MoveAxis command");
                    }
                    // Axis numbers 0 and 1 are SELMENEX's numbering for the primary and secondary
                    // axes.
                    string request = "/mount/move?axis=" + axisNumber + "&rate=" + StringUtil.FormatDoubleStrict(Rate);
                    SubmitCommand(request);
                }
            );
        }

        public bool CanSlew
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public bool CanSlewAsync
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public bool CanSlewAltAz
        {
            get
            {
                return LogCall(
                    delegate () { return false; }
                );
            }
        }

        public bool CanSlewAltAzAsync
        {
            get
            {
                return LogCall(
                    delegate () { return false; }
                );
            }
        }

        public short SlewSettleTime
        {
            // there is no driver that uses SlewSettleTme!!!!
            get
            {
                return LogCall<short>(
                    delegate () { throw new PropertyNotImplementedException("SlewSettleTime", false); }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new PropertyNotImplementedException("SlewSettleTime", true);
                    }
                );
            }
        }

        public void SlewToAltAz(double Azimuth, double Altitude)
        {
            LogCall(Azimuth, Altitude,
                delegate ()
                {
                    throw new MethodNotImplementedException("SlewToAltAz");
                }
            );
        }

        public void SlewToAltAzAsync(double Azimuth, double Altitude)
        {
            LogCall(Azimuth, Altitude,
                delegate ()
                {
                    throw new MethodNotImplementedException("SlewToAltAzAsync");
                }
            );
        }

        // this should not be done async, because it's our general "slew to the thing" command.
        public void SlewToCoordinates(double RightAscension, double Declination)
        {
            LogCall(RightAscension, Declination,
                delegate ()
                {
                    SlewToCoordinatesAsync(RightAscension, Declination);
                    WaitForSlew();
                }
            );
        }

        public void SlewToCoordinatesAsync(double RightAscension, double Declination)
        {
            LogCall(RightAscension, Declination,
                delegate ()
                {
                    // Going through the property setters range-checks the coordinates before any
                    // command is sent. An invalid value leaves the earlier target unchanged.
                    TargetRightAscension = RightAscension;
                    TargetDeclination = Declination;
                    SlewToTargetAsync();
                }
            );
        }


        public void SlewToTarget()
        {
            LogCall(
                delegate ()
                {
                    SlewToTargetAsync();
                    WaitForSlew();
                }
            );
        }

        public void SlewToTargetAsync()
        {
            LogCall(
                delegate ()
                {
                    CheckPark("Slew");
                    SubmitCommand("/mount/slewtoradecapp?ra=" + StringUtil.FormatDoubleStrict(TargetRightAscension)
                                    + "&dec=" + StringUtil.FormatDoubleStrict(TargetDeclination));
                    //request a status update so we don't have to wait up to 1 second for a status update to get the new
                    //is slewing status
                    _teleThread.WaitForStatusUpdate();
                    _atHome = false;
                }
           );
        }

        /// <summary>
        /// wait for the current slew to be complete, or return right away if telescope not slewing
        /// </summary>
        private void WaitForSlew()
        {
            // Each loop check queries /mount/is_slewing directly, and the wait between checks
            // paces the polling to the status refresh. There is no timeout.
            while (Slewing)
            {
                _log.Info("waiting for slew to finish");
                _teleThread.WaitForStatusUpdate();
            }
            _log.Info("slew is complete");
        }

        public void AbortSlew()
        {
            LogCall(
                delegate ()
                {
                    CheckPark("Abort Slew");
                    CheckConnected("AbortSlew");
                    SubmitCommand("/mount/stop");
                    WaitForSlew();
                }
            );
        }

        public bool Slewing
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("Slewing");

                        string slewingStatusText = SubmitRequest("/mount/is_slewing");
                        // Replies are matched by substring rather than parsed, so any reply
                        // containing "true" counts as slewing.
                        return slewingStatusText.Contains("true");

                    }
               );
            }
        }

        // this ASCOM feature is not supported by SELMENEX
        public bool CanSetPierSide
        {
            get
            {
                return LogCall(
                    delegate () { return false; }
                );
            }
        }

        public PierSide DestinationSideOfPier(double RightAscension, double Declination)
        {
            return LogCall(RightAscension, Declination,
                delegate ()
                {
                    PierSide retVal;
                    // Only RA is sent to SELMENEX. The declination is logged but not used.
                    string request = "/mount/destinationsideofpier?ra=" + StringUtil.FormatDoubleStrict(RightAscension);

                    string replyText = SubmitRequest(request);

                    // SELMENEX replies with 0 for east and 1 for west. Anything else maps to unknown
                    // instead of throwing.
                    if (replyText.StartsWith("0")) retVal = PierSide.pierEast;
                    else if (replyText.StartsWith("1")) retVal = PierSide.pierWest;
                    else retVal = PierSide.pierUnknown;

                    return retVal;
                }
            );
        }


        public PierSide SideOfPier
        {
            get
            {
                return LogCall(
                  delegate ()
                  {
                      PierSide retVal;
                      string replyText = SubmitRequest("/mount/sideofpier");

                      if (replyText.StartsWith("0")) retVal = PierSide.pierEast;
                      else if (replyText.StartsWith("1")) retVal = PierSide.pierWest;
                      else retVal = PierSide.pierUnknown;

                      return retVal;
                  }
          );
            }

            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new PropertyNotImplementedException("SideOfPier", true);
                    }
                );
            }
        }

        public bool CanFindHome
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        string replyText = SubmitRequest("/mount/has_switches");
                        return replyText.Contains("true");
                    }
                );
            }
        }

        public void FindHome()
        {
            LogCall(
                delegate ()
                {
                    // This check sends its own request to SELMENEX before homing starts.
                    if (!CanFindHome)
                    {
                        throw new MethodNotImplementedException("call to FindHome when CanFindHome is FALSE");
                    }

                    CheckPark("Find Home");
                    _atHome = false;
                    // Tracking is turned off before homing. Tracking = true later clears _atHome
                    // again.
                    Tracking = false;
                    SubmitCommand("/mount/find_switches");
                    SubmitRequestUntilTrue("/mount/is_find_switches_complete");


                    AtHome = true;
                }
            );
        }



        public bool AtHome
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        return _atHome;
                    }
                );
            }

            private set
            {
                _atHome = value;
            }
        }

        public bool CanPark
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }
        public bool CanSetPark
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public bool CanUnpark
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("CanUnpark");
                        return true;
                    }
                );
            }
        }


        public void Park()
        {
            LogCall(
                delegate ()
                {
                    // Park returns early based on the local flag. If the mount was parked by
                    // another client, this driver still sends the park commands.
                    if (_atPark)
                        return;
                    _atHome = false;

                    // Tracking is turned off before parking.
                    SubmitCommand("/mount/tracking_off");
                    SubmitCommand("/mount/park");
                    SubmitRequestUntilTrue("/mount/is_park_complete");

                    AtPark = true;
                }
            );
        }

        public bool AtPark
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        // The getter asks SELMENEX each time, as CheckPark does, so an external
                        // park or unpark counts; Park's early return uses the local _atPark flag.
                        return SubmitRequest("/mount/is_park_complete").Contains("true");
                    }
                );
            }

            private set
            {
                _atPark = value;
            }
        }

        public void Unpark()
        {
            LogCall(
                delegate ()
                {
                    SubmitCommand("/mount/unpark");
                    // The flag is cleared only if the unpark command returned OK, because
                    // SubmitCommand throws otherwise.
                    AtPark = false;
                }
            );
        }

        public void SetPark()
        {
            LogCall(
               delegate ()
               {
                   SubmitCommand("/mount/set_park");
               }
           );
        }

        public bool CanSync
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public void SyncToCoordinates(double RightAscension, double Declination)
        {
            LogCall(RightAscension, Declination,
                delegate ()
                {
                    TargetRightAscension = RightAscension;
                    TargetDeclination = Declination;
                    SyncToTarget();
                }
            );
        }

        public void SyncToTarget()
        {
            LogCall(
                delegate ()
                {
                    CheckPark("Sync");
                    string targetRa = StringUtil.FormatDoubleStrict(TargetRightAscension);
                    string targetDec = StringUtil.FormatDoubleStrict(TargetDeclination);
                    SubmitCommand("/mount/sync_to_coordinates?ra=" + targetRa + "&dec=" + targetDec);
                    _teleThread.RefreshStatusNow();
                }
            );
        }

        //SELMENEX implements AAM.  SELMENEX will/should do sync to alt/az
        public bool CanSyncAltAz
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        return false;
                    }
                );
            }
        }

        public void SyncToAltAz(double Azimuth, double Altitude)
        {
            LogCall(Azimuth, Altitude,
              delegate ()
              {
                  throw new MethodNotImplementedException("SyncToAltAz");
              }
            );
        }

        public bool CanSetTracking
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public bool Tracking
        {
            get
            {
                return LogCall(
                    delegate () { return LatestStatus.IsTracking; }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        if (value)
                        {
                            CheckPark("Enable Tracking");
                            _atHome = false;
                            _log.Debug("value=" + value.ToString() + "  Setting value to on");
                            SubmitCommand("/mount/tracking_on");
                        }
                        else
                        {
                            _log.Debug("value=" + value.ToString() + "  Setting value to off");
                            SubmitCommand("/mount/tracking_off");
                        }
                    }
                );
            }
        }

        public DriveRates TrackingRate
        {
            get
            {
                return trackingRate;
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        // A rate is accepted only if it appears in the TrackingRates collection.
                        // It is stored locally and never sent to SELMENEX.
                        ITrackingRates rates = TrackingRates;
                        foreach (DriveRates rate in rates)
                        {
                            if (rate == value)
                            {
                                trackingRate = value;
                                return;
                            }
                        }
                        throw new InvalidValueException("recieved invalid value for Tracking Rate: " + value.ToString());
                    }
                );
            }
        }

        /**  Note that I don't believe the TrackingRates property is actually used by clients.  clients switch between different sidereal rates etc.
         * to enable and disable tracking.  they check for support of the tracking rate by using the property TrackingRate
         */
        public ITrackingRates TrackingRates
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        ITrackingRates trackingRates = new TrackingRates();

                        foreach (DriveRates rate in trackingRates)
                        {
                            _log.Info(" " + rate);
                        }
                        return trackingRates;
                    }
                );
            }
        }

        public bool CanSetDeclinationRate
        {
            get
            {
                return LogCall(
                    delegate () { return false; }
                );
            }
        }

        public double DeclinationRate
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        double retVal = 0;
                        return retVal;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("DeclinationRate", true);
                    }
                );
            }
        }

        public bool CanSetRightAscensionRate
        {
            get
            {
                return LogCall(
                    delegate () { return false; }
                );
            }
        }
        public double RightAscensionRate
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        double retVal = 0;
                        return retVal;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("RightAscensionRate", true);
                    }
                );
            }
        }

        public bool CanPulseGuide
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public bool CanSetGuideRates
        {
            get
            {
                return LogCall(
                    delegate () { return true; }
                );
            }
        }

        public double GuideRateRightAscension
        {
            get
            {
                return LogCall(
                    delegate () { return _guideRateRa; }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        _guideRateRa = value;
                    }
                );
            }
        }

        public double GuideRateDeclination
        {
            get
            {
                return LogCall(
                    delegate () { return _guideRateDeclination; }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        _guideRateDeclination = value;
                    }
                );
            }
        }

        public bool IsPulseGuiding
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("IsPulseGuiding");
                        // This reports only the flags set by PulseGuide. Guiding that started
                        // elsewhere is not seen.
                        return _isGuideInProgress[0].Value || _isGuideInProgress[1].Value;
                    }
                );
            }
        }

        public void PulseGuide(GuideDirections Direction, int Duration)
        {
            LogCall(Direction, Duration,
                delegate ()
                {
                    int axis;
                    double rate;
                    CheckConnected("PulseGuide");
                    CheckPark("PulseGuide");
                    // North and south move the secondary axis (1) at the declination guide rate.
                    // East and west move the primary axis (0) at the RA guide rate.
                    if (Direction == GuideDirections.guideNorth || Direction == GuideDirections.guideSouth)
                    {
                        axis = 1;
                        rate = GuideRateDeclination;
                    }
                    else
                    {
                        axis = 0;
                        rate = GuideRateRightAscension;
                    }
                    // The flag is set before the thread starts so that an IsPulseGuiding read
                    // right after PulseGuide returns already sees true. PulseGuide returns without
                    // waiting for the guide to finish.
                    _isGuideInProgress[axis].Value = true;
                    // Each call starts its own thread. Two pulses on the same axis can overlap,
                    // and the first one to finish clears the shared flag.
                    Thread longGuide = new Thread(() => DoLongGuide(Direction, axis, rate, Duration));
                    longGuide.Start();
                }


            );


        }


        private void DoLongGuide(GuideDirections Direction, int axis, double Rate, int Duration)
        {
            try
            {

                // The loop body runs at least once, so a Duration of 0 still sends a single
                // zero-length pulse. A duration is cut into chunks of at most 2550 ms; for
                // example, 6000 ms is sent as 2550, 2550 and then 900, with a sleep after each
                // chunk so the next one starts when the previous one should end.
                do
                {
                    // Each chunk is capped at 2550 ms. For example, a 3000 ms pulse is sent as
                    // 2550 ms followed by 450 ms.
                    int delay = Math.Min(Duration, 2550);
                    Duration = Duration - delay;
                    // The direction is sent as the numeric value of the ASCOM GuideDirections
                    // enum.
                    string command = "/mount/pulseguide?dir=" + (int)Direction + "&msec=" + delay + "&rate=" + StringUtil.FormatDoubleStrict(Rate);
                    SubmitCommand(command);
                    Thread.Sleep(delay);
                } while (Duration > 0);
            }
            catch (Exception)
            {
                // This runs on a background thread, so exceptions are logged and swallowed here
                // rather than reaching the client. The remaining duration shows how much of the
                // guide was never sent.
                _log.Info("Error in long guide thread.  terminating early.  remaining duration" + Duration);
            }
            finally
            {
                // This always clears the in-progress flag, even on failure, so IsPulseGuiding
                // cannot stay true forever after a failed chunk.
                _isGuideInProgress[axis].Value = false;
            }
        }

        //the .7.0 system does have site information, with exact values that would not be helpful,
        //but we're not going to even try getting that info.
        public double SiteElevation
        {
            get
            {
                return LogCall<double>(
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("SiteElevation", false);
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("SiteElevation", true);
                    }
                );
            }
        }

        public double SiteLatitude
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("SiteLatitude");
                        return LatestStatus.SiteLatitudeDegs;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("SiteLatitude", true);
                    }
                );
            }
        }

        public double SiteLongitude
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        CheckConnected("SiteLongitude");
                        return LatestStatus.SiteLongitudeDegs;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("SiteLongitude", true);
                    }
                );
            }
        }

        public EquatorialCoordinateType EquatorialSystem
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        return EquatorialCoordinateType.equTopocentric;
                    }
                );
            }
        }

        public AlignmentModes AlignmentMode
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        string request = "/mount/alignment_mode";
                        string response = SubmitRequest(request);
                        // This is an exact, case-sensitive match. Any other reply becomes a
                        // DriverException.
                        switch (response)
                        {
                            case "GEM": return AlignmentModes.algGermanPolar;
                            case "AAM": return AlignmentModes.algAltAz;
                            case "EQ": return AlignmentModes.algPolar;
                        }
                        string msg = "unexpected reply from alignment mode : " + response;
                        _log.Info(msg);
                        throw new DriverException(msg);
                    }
                );
            }
        }

        /// <summary>
        ///  SELMENEX performs refraction.  No way to turn it off.
        /// </summary>
        public bool DoesRefraction
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        return true;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        if (!value)
                        {
                            throw new ASCOM.PropertyNotImplementedException("DoesRefraction", true);
                        }
                    }
                );
            }
        }

        public double SiderealTime
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        // Sidereal time is worked out locally from the PC clock and the longitude
                        // in the last SELMENEX status, not requested from SELMENEX.
                        double julianDate = AstroTime.JulianDay();
                        Angle siteLongitude = Angle.FromDegs(LatestStatus.SiteLongitudeDegs);

                        Angle lmst = AstroTime.Lmst(julianDate, siteLongitude);
                        double siderealTime = lmst.Hours;

                        return siderealTime;

                    }
                );
            }
        }

        public DateTime UTCDate
        {
            get
            {
                return LogCall(
                    delegate ()
                    {
                        DateTime retVal = DateTime.UtcNow;
                        return retVal;
                    }
                );
            }
            set
            {
                LogCall(value,
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("UTCDate", true);
                    }
                );
            }
        }
        #endregion

        public double ApertureArea
        {
            get
            {
                return LogCall<double>(
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("ApertureArea", false);
                    }
                );
            }
        }

        public double ApertureDiameter
        {
            get
            {
                return LogCall<double>(
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("ApertureDiameter", false);
                    }
                );
            }
        }

        public double FocalLength
        {
            get
            {
                return LogCall<double>(
                    delegate ()
                    {
                        throw new ASCOM.PropertyNotImplementedException("FocalLength", false);
                    }
                );
            }
        }

        /// <summary>
        /// This asks SELMENEX through AtPark, so a park or unpark made elsewhere counts too.
        /// </summary>
        private void CheckPark(string action)
        {
            if (AtPark)
            {
                string msg = "Attempt to " + action + " mount when parked.";
                _log.Info(msg);
                throw new InvalidOperationException(msg);
            }
        }

        /// <summary>
        /// checks if SELMENEX is connected to the mount.  After connecting, will be false by default unless we recieve
        /// a status update that says we're connected.
        /// </summary>
        private bool IsMountConnected
        {
            get
            {
                // Reading this property has side effects. If the cached status says the mount is
                // disconnected, it sends a reconnect request and may block waiting for a status
                // update. Every CheckConnected call can therefore trigger a reconnect.
                if (_connected)
                {
                    AscomTelescopeStatus stat = _teleThread.GetLatestStatus();
                    _isMountConnected = stat.IsConnected;
                    if (!_isMountConnected)
                    {
                        _log.Info("Connected property TRUE but SELMENEX is not connected to mount.  Attempting to reconnect...");

                        //request the reconnection, then wait for a status update to see the after-effects of the request.
                        string reconnect = SubmitRequest("/mount/reconnect");
                        _isMountConnected = reconnect.Contains("true");
                        if (_isMountConnected)
                        {
                            // A "true" reply only means the reconnect was requested. The fresh
                            // status update is what confirms whether the mount is actually
                            // connected.
                            _teleThread.WaitForStatusUpdate();
                            _isMountConnected = _teleThread.GetLatestStatus().IsConnected;
                        }
                        if (!_isMountConnected)
                            _log.Info("Reconnection attempt failed");
                        else
                            _log.Info("Successfully reconnected to mount.");
                    }
                    return _isMountConnected;
                }
                else
                {
                    // When the driver is not connected this returns false without querying SELMENEX,
                    // so CheckConnected fails fast before Connected has been set.
                    return false;
                }
            }
            set
            {
                _isMountConnected = value;
            }
        }

        private void CheckConnected(string propertyOrMethodName)
        {
            if (!IsMountConnected)
            {
                throw new ASCOM.NotConnectedException("Must be connected to telescope to use " + propertyOrMethodName);
            }
        }

        private void CheckResponse(string request, string response)
        {
            // This is a substring check, so any reply containing "OK" anywhere is treated as
            // success.
            if (!response.Contains("OK"))
            {
                string msg = "Unexpected response to " + request + ": " + response;
                _log.Info(msg);
                throw new DriverException(msg);
            }
        }

        /// <summary>
        /// submits the request to SELMENEX and gets the response.  Checks that the response is "OK", and throws an
        /// exception if it is not..
        /// request must be an HTTP 1.1 REQUEST.
        /// </summary>
        /// <param name="request"></param>
        private void SubmitCommand(string request)
        {
            string response = SubmitRequest(request);
            CheckResponse(request, response);
        }

        /// <summary>
        /// submits the request to SELMENEX and gets the response.  does not check on it.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private string SubmitRequest(string request)
        {
            return _teleThread.SubmitRequest(request);
        }

        /// <summary>
        /// used when a command has two phases; it returns one value while waiting and the finished
        /// state when finished.  useful for find_home, park, etc.
        /// </summary>
        /// <param name="command"></param>
        private void SubmitRequestUntilTrue(string command)
        {

            string response;
            // The poll period is about 7% longer than the status refresh period. With a period of
            // 1000 ms, for example, this gives a 1070 ms delay.
            int delayms = (int)(AscomTelescopeThread.REFRESH_PERIOD_MS * 1.07);
            // The loop sleeps before the first query, so even an operation that is already
            // complete costs one delay. There is no timeout: the loop repeats for as long as the
            // reply contains "false".
            do
            {
                System.Threading.Thread.Sleep(delayms);
                response = SubmitRequest(command);
            } while (response.Contains("false"));
            // Any reply that contains neither "false" nor "true" ends the loop and is treated as
            // an error.
            if (response.Contains("true"))
            {
                _log.Info(command + " reports " + response);
            }
            else
            {
                string msg = "unexpected reply from " + command + " : " + response;
                _log.Info(msg);
                throw new DriverException(msg);
            }
        }

        /// <summary>
        /// gets the latest status available, does not block.
        /// </summary>
        private AscomTelescopeStatus LatestStatus
        {
            get
            {
                return _teleThread.GetLatestStatus();
            }
        }

        #region Private properties and methods
        // useful methods that can be used as required to help with driver development

        /// <summary>
        /// Read the device configuration from the ASCOM Profile store
        /// </summary>
        internal void ReadProfile()
        {
            try
            {
                // No values are read or written. Only DeviceType is set on a profile that is then
                // disposed.
                using (Profile driverProfile = new Profile())
                {

                    driverProfile.DeviceType = "Telescope";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Write the device configuration to the  ASCOM  Profile store
        /// </summary>
        internal void WriteProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Telescope";
            }
        }


        /// <summary>
        /// Diagnostic method to log the given oself call for debugging purposes.
        /// </summary>
        /// <param name="action">Method to run</param>
        private void LogCall(System.Action action)
        {
            String logPrefix = GetCallerName();
            LogCall(logPrefix, action);
        }

        /// <summary>
        /// Diagnostic method to log the given self call for debugging purposes.
        /// </summary>
        /// <param name="arg1">First argument to print in log.</param>
        /// <param name="action">Method to run</param>
        private void LogCall(Object arg1, System.Action action)
        {
            String logPrefix = GetCallerName(arg1);
            LogCall(logPrefix, action);
        }

        /// <summary>
        /// Diagnostic method to log the given self call for debugging purposes.
        /// </summary>
        /// <param name="arg1">First argument to print in log.</param>
        /// <param name="arg2">Second argument to print in log.</param>
        /// <param name="action">Method to run</param>
        private void LogCall(Object arg1, Object arg2, System.Action action)
        {
            String logPrefix = GetCallerName(arg1, arg2);
            LogCall(logPrefix, action);
        }


        /**
         * Invokes the given action and logs it and it's return value for debugging purposes.
         */
        private void LogCall(string logPrefix, System.Action action)
        {
            // The void overload logs successful returns at Debug level but the prefix at Info
            // level. Exceptions are logged and rethrown unchanged.
            _log.Info(logPrefix);
            try
            {
                action.Invoke();
                _log.Debug("  Returning void");
            }
            catch (Exception e)
            {
                _log.Info("  ERROR: " + e);
                throw;
            }
        }

        /// <summary>
        /// Diagnostic method to log the given self call for debugging purposes.
        /// </summary>
        /// <typeparam name="T">The type of the result of the self call.</typeparam>
        /// <param name="func">Method to run.</param>
        /// <returns>Result of the self call to return to the consumer.</returns>
        private T LogCall<T>(System.Func<T> func)
        {
            String logPrefix = GetCallerName();
            return LogCall(logPrefix, func);
        }

        /// <summary>
        /// Diagnostic method to log the given self call for debugging purposes.
        /// </summary>
        /// <typeparam name="T">The type of the result of the self call.</typeparam>
        /// <param name="arg1">First argument to print in log.</param>
        /// <param name="func">Method to run.</param>
        /// <returns>Result of the self call to return to the consumer.</returns>
        private T LogCall<T>(Object arg1, System.Func<T> func)
        {
            String logPrefix = GetCallerName(arg1);
            return LogCall(logPrefix, func);
        }

        /// <summary>
        /// Diagnostic method to log the given self call for debugging purposes.
        /// </summary>
        /// <typeparam name="T">The type of the result of the self call.</typeparam>
        /// <param name="arg1">First argument to print in log.</param>
        /// <param name="arg2">Second argument to print in log.</param>
        /// <param name="func">Method to run.</param>
        /// <returns>Result of the self call to return to the consumer.</returns>
        private T LogCall<T>(Object arg1, Object arg2, System.Func<T> func)
        {
            String logPrefix = GetCallerName(arg1, arg2);
            return LogCall(logPrefix, func);
        }


        /**
         * Diagnostic method to log the given self call for debugging purposes.
         * @param logPrefix text to prefix the log with.
         * @param action  function to call, whose result is to be returned.
         * @param <T>  the result type of the action.
         */
        private T LogCall<T>(string logPrefix, System.Func<T> func)
        {
            try
            {
                _log.Info(logPrefix);
                // The prefix is logged before the function is invoked, so a call that hangs still
                // appears in the log.
                T ret = func.Invoke();
                _log.Info("  Returning " + ret);
                return ret;
            }
            catch (Exception e)
            {
                _log.Info("  ERROR: " + e);
                throw;
            }
        }

        /// <summary>
        /// Helper method for other LogCall implementations.
        /// </summary>
        /// <param name="argValues"></param>
        /// <returns>formatted string to prefix log messages for function calls.</returns>
        private string GetCallerName(params object[] argValues)
        {
            // Frame 0 is this method and frame 1 is the LogCall overload that called it, so frame
            // 2 is the public driver member being logged. Calling this from any other depth, or
            // letting the JIT inline a LogCall overload, shifts which method gets named.
            StackFrame frame = new StackFrame(2);
            System.Reflection.MethodBase m = frame.GetMethod();
            string caller = m.Name;

            // Property accessors compile to special-name methods called get_X and set_X. They are
            // rewritten as "Get X" and "Set X = value" so the log reads like the property access
            // rather than a method call.
            if (m.IsSpecialName)
            {
                if (caller.StartsWith("get_"))
                {
                    caller = "Get " + caller.Substring(4);
                }
                else if (caller.StartsWith("set_"))
                {
                    caller = "Set " + caller.Substring(4);
                    if (argValues.Length > 0)
                    {
                        caller = caller + " = " + argValues[0];
                    }
                }
            }
            else
            {
                string[] args = new string[argValues.Length];
                for (int i = 0; i < argValues.Length; i++)
                {
                    if (argValues[i] is string)
                    {
                        // String arguments are quoted and escaped so that empty strings, spaces
                        // and control characters can be told apart in the log.
                        args[i] = "\"" + StringUtil.ToPythonicEscapedString(argValues[i].ToString()) + "\"";
                    }
                    else
                    {
                        // A null argument throws here, inside the logging prefix and before the
                        // wrapped action runs, so the call fails without the action ever
                        // executing.
                        args[i] = argValues[i].ToString();
                    }
                }
                caller = caller + "(" + string.Join(", ", args) + ")";
            }
            return caller;
        }
        #endregion

    }
}
