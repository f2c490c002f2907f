using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;

namespace ASCOM.SELMENEX
{
    //
    // Your driver's DeviceID is ASCOM.SELMENEX.Focuser
    //
    // The Guid attribute sets the CLSID for ASCOM.SELMENEX.Focuser
    // The ClassInterface/None attribute prevents an empty interface called
    // _Focuser from being created and used as the [default] interface
    //
    
    /// <summary>
    /// A simple ASCOM driver for the SELMENEX Focuser.   Supports a basic set of operaitons as detailed in interface.
    /// </summary>
    [Guid("3c5d5013-d17d-40df-91c6-cc7797eebc93")] 
    [ClassInterface(ClassInterfaceType.None)]
    public class Focuser : IFocuserV3
    {
        internal static string comPort; // Variables to hold the currrent device configuration
 
        internal static readonly string NEW_LINE = System.Environment.NewLine;

        /// <summary>
        /// Private variable to hold the connected state
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// Link to the SELMENEX server
        /// </summary>
        private SelmenexLink selmenex;

        /// <summary>
        /// ascom log object.
        /// </summary>
        readonly AscomLogger log = new AscomLogger("Focuser");
        private uint focuserSteps = 60000;

        /// <summary>
        /// Build the driver and initialise the connection object to SELMENEX.
        /// </summary>
        public Focuser()
        {
            // Construction makes a status request at once, so the reply is cached for 250 ms and
            // an immediate Connected set may reuse it.
            log.Info("Focuser driver under constrcution");
            selmenex = new SelmenexLink(log);
            isConnected = false;
            try
            {
                // A failed request leaves isConnected false, so constructing the driver never
                // throws when the control program is not running; the reply only has to contain
                // "true" in any case.
                isConnected = selmenex.SubmitRequest("/focuser/isconnected").ToLower().Contains("true");
            }
            catch(Exception)
            {
                // ignore errors in init
            }
            log.Info("construction completed");
        }

        /// <summary>
        /// Configuration for focuser managed by SELMENEX
        /// </summary>
        public void SetupDialog()
        {
            MessageBox.Show("Focuser configuration is managed within the SELMENEX user interface.  SELMENEX must be running or this driver will thorw ASCOM.AccessComExecption." + NEW_LINE +
                          "Please ensure the Focuser has been calibrated to your OTA at least once before calling on ASCOM Move operation.", "ASCOM Settings");
        }

        /// <summary>
        /// Fetch the supported actions from ASCOM.  (all actions are iplemented by SELMENEX web server)
        /// </summary>
        public ArrayList SupportedActions
        {
            get
            {
                LogMessage("SupportedActions Get", "Returning empty arraylist");
                return new ArrayList();
            }
        }

        /// <summary>
        /// Unimplemented as SELMENEX implements all actions on web only.
        /// </summary>
        /// <param name="actionName">ignored</param>
        /// <param name="actionParameters">ignored</param>
        /// <returns>name of parameters</returns>
        public string Action(string actionName, string actionParameters)
        {
            LogFormattedMessage("ERROR", "Action {0}, parameters {1} not implemented", actionName, actionParameters);
            throw new ASCOM.ActionNotImplementedException("Action " + actionName + " is not implemented by this driver");
        }

        /// <summary>
        /// Upon successfull connection to the Web Link server the Focuser will be controllable via ASCOM commands.
        /// </summary>
        /// <exception cref="ASCOM.NotConnectedException">If attempt to operate the focuser via ASCOM</exception>
        /// <param name="command">see previous exception comment</param>
        /// <param name="raw">other error</param>
        public void CommandBlind(string command, bool raw)
        {
            CheckConnected("CommandBlind");
            // CommandString always throws, so the later throw is never reached.
            this.CommandString(command, raw);
            throw new MethodNotImplementedException("CommandBlind");
        }

        /// <summary>
        /// Upon successfull connection to the Web Link server the Focuser will be controllable via ASCOM commands.
        /// </summary>
        /// <param name="command">see previous</param>
        /// <param name="raw">none</param>
        /// <exception cref="ASCOM.NotConnectedException">If attempt to operate the focuser via ASCOM</exception>
        public bool CommandBool(string command, bool raw)
        {
            CheckConnected("CommandBool");
            CommandString(command, raw);
            throw new MethodNotImplementedException("CommandBool");
        }

        public string CommandString(string command, bool raw)
        {
            CheckConnected("CommandString");
            throw new MethodNotImplementedException("CommandString");
        }

        public void Dispose()
        {
            log.Dispose();
        }

        public bool Connected
        {
            get
            {
                LogFormattedMessage("Connected", "Get {0}", IsConnected);
                return IsConnected;
            }
            set
            {
                LogFormattedMessage("Connected", "Set {0}, old value = {1}", value, isConnected);
                // Setting the current value again does nothing, so connecting twice sends no
                // second request.
                if (value == IsConnected)
                    return;

                if (value)
                {
                    // isConnected is set before the request; if SubmitRequest throws, it is cleared
                    // again before the exception reaches the caller, and a reply without "true"
                    // clears it and raises DriverException.
                    isConnected = true;
                    string response;
                    try
                    {
                        // This may return a reply cached within the last 250 ms rather than asking
                        // the server again.
                        response = selmenex.SubmitRequest("/focuser/isconnected").ToLower();
                    }
                    catch
                    {
                        isConnected = false;
                        throw;
                    }
                    isConnected = response.Contains("true");
                    if (isConnected)
                        LogMessage("Connection to focuser successful");
                    else
                    {
                        String reason = "Unable to connect to focuser.  Response from server : " + response;
                        LogMessage(reason);
                        throw new ASCOM.DriverException(reason);
                    }
                }
                else
                {
                    isConnected = false;
                    LogMessage("Disconnection from focuser complete");
                }
            }
        }

        public string Description
        {
            get
            {
                LogMessage("Description Get", DRIVER_DESCRIPTION);
                return DRIVER_DESCRIPTION;
            }
        }

        public string DriverInfo
        {
            get
            {
                String driverInfo = "ASCOM Focuser Driver for SELMENEX version " + DriverVersion;
                LogMessage("DriverInfo Get", driverInfo);
                return driverInfo;
            }
        }

        public string DriverVersion
        {
            get
            {
                // The version text comes from the server, so DriverVersion and DriverInfo throw
                // when the control program cannot be reached.
                string value = selmenex.SubmitRequest("/SELMENEX/version");
                LogMessage("DriverVersion Get", value);
                return value;
            }
        }

        public short InterfaceVersion
        {
            // set by the driver wizard
            get
            {
                LogMessage("InterfaceVersion Get", "3");
                return Convert.ToInt16("3");
            }
        }

        public string Name
        {
            get
            {
                string name = "SELMENEX_ASCOM_Focuser";
                LogMessage("Name Get", name);
                return name;
            }
        }

        public bool Absolute
        {
            get 
            {
                LogMessage("Absolute Get", true.ToString());
                return true;
            }
        }

        public void Halt()
        {
            // SendCommand bypasses the cache so the halt always reaches the server; like Move, it
            // needs no connected check.
            selmenex.SendCommand("/focuser/halt");
            LogMessage("Halt", "Success");
        }

        public bool IsMoving
        {
            get 
            {
                CheckConnected("IsMoving") ;
                // Any reply containing "true" in any case counts as moving; the value may come
                // from a cache up to 250 ms old.
                bool ret = selmenex.SubmitRequest("/focuser/ismoving").ToLower().Contains("true");
                LogMessage("IsMoving", ret.ToString());
                return ret;
            }
        }

        public bool Link
        {
            get
            {
                LogMessage("Link Get", this.Connected.ToString());
                return this.Connected;
            }
            set
            {
                LogMessage("Link Set", value.ToString());
                this.Connected = value;
            }
        }

        public int MaxIncrement
        {
            // same as MaxStep
            get
            {
                // This reads the maximum from the server and the call to MaxStep reads it again,
                // so one get makes up to two requests.
                UpdateFocuserSteps();
                LogMessage("MaxIncrement Get", focuserSteps.ToString());
                return MaxStep;
            }
        }

        public int MaxStep
        {
            get
            {
                UpdateFocuserSteps();
                LogMessage("MaxStep Get", focuserSteps.ToString());
                return (int)focuserSteps;
            }
        }

        private void UpdateFocuserSteps()
        {
            // uint.Parse throws on a negative, empty or non-numeric reply, and that exception
            // reaches the caller of MaxStep or MaxIncrement.
            focuserSteps = uint.Parse(selmenex.SubmitRequest("/focuser/maxstep"));
            // Any reported maximum of 16777216 (1 << 24) or more is capped at 16777215; for
            // example a reply of "20000000" gives MaxStep 16777215, while "60000" is kept.
            if (focuserSteps >= 1<<24)
                focuserSteps = (1<<24) - 1;
        }

        /// <summary>
        /// Clearing the cached ismoving reply makes the next IsMoving ask the server, instead of
        /// returning a "false" cached from before the move for up to 250 ms.
        /// </summary>
        public void Move(int Position)
        {
            LogMessage("Move", Position.ToString()) ;
            // The target is sent without range checks against MaxStep; Move needs no connected
            // check and fails only if the server cannot be reached.
            selmenex.SendCommand("/focuser/move?target=" + Position);
            // invalidate the is moving cached value
            selmenex.ExpireCachedValue("/focuser/ismoving");
        }

        public int Position
        {
            get 
            {
                string posst = selmenex.SubmitRequest("/focuser/position");
                // Parsing uses the invariant culture so the reply is read the same way whatever
                // the machine's regional settings; non-integer replies throw FormatException.
                int ret = int.Parse(posst, System.Globalization.CultureInfo.InvariantCulture);
                LogFormattedMessage("Position Get", "Reply = {0}", ret);
                return ret;
            }
        }

        public double StepSize
        {
            get 
            {
                LogMessage("StepSize Get","Not implemented");
                throw new PropertyNotImplementedException("StepSize", false);
            }
        }

        public bool TempComp
        {
            get 
            {
                LogMessage("TempComp Get", false.ToString());
                // ignore temperature completion
                return false;
            }
            set 
            {
                LogMessage("TempComp Set", "Not implemented");
                throw new PropertyNotImplementedException("TempComp", false);
            }
        }

        public bool TempCompAvailable
        {
            get 
            {
                LogMessage("TempCompAvailable Get", false.ToString());
                // ignore temperature completion
                return false;
            }
        }

        public double Temperature
        {
            get 
            {
                LogMessage("Temperature Get", "Not implemented");
                throw new PropertyNotImplementedException("Temperature", false);
            }
        }

        #region ASCOM Registration
        private static void RegUnregASCOM(bool bRegister)
        {
            // Profile registration runs from the COM register and unregister hooks; Register and
            // Unregister both use the same driverID under the Focuser device type.
            using (var P = new ASCOM.Utilities.Profile())
            {
                P.DeviceType = "Focuser";
                if (bRegister)
                {
                    P.Register(driverID, DRIVER_DESCRIPTION);
                }
                else
                {
                    P.Unregister(driverID);
                }
            }
        }

        /// <summary>
        /// This function registers the driver with the ASCOM Chooser and
        /// is called automatically whenever this class is registered for COM Interop.
        /// </summary>
        /// <param name="t">Type of the class being registered, not used.</param>
        /// <remarks>
        /// This method typically runs in two distinct situations:
        /// <list type="numbered">
        /// <item>
        /// In Visual Studio, when the project is successfully built.
        /// For this to work correctly, the option <c>Register for COM Interop</c>
        /// must be enabled in the project settings.
        /// </item>
        /// <item>During setup, when the installer is built from the Visual Studio project.</item>
        /// </list>
        /// Visual Studio uses this method since after building a successful build
        /// it needs to complete the driver registration. 
        /// The installer uses it to register the driver for backwards compatibility during VS2020 transition.
        /// </remarks>
        [ComRegisterFunction]
        public static void RegisterASCOM(Type t)
        {
            RegUnregASCOM(true);
        }

        /// <summary>
        /// This function unregisters the driver from the ASCOM Chooser and
        /// is called automatically whenever this class is unregistered from COM Interop.
        /// </summary>
        /// <param name="t">Type of the class being registered, not used.</param>
        /// <remarks>
        /// This method typically runs in two distinct situations:
        /// <list type="numbered">
        /// <item>
        /// In Visual Studio, when the project is cleaned or prior to rebuilding.
        /// For this to work correctly, the option <c>Register for COM Interop</c>
        /// must be enabled in the project settings.
        /// </item>
        /// <item>During uninstall, when the installer is built from the Visual Studio project.</item>
        /// </list>
        /// Visual Studio uses this method in case the clean or prebuild need to unregister the
        /// driver to enable a new output binary to be compiled and registered.
        /// Normally this will be used to unregister a previous version in case of a major version change,
        /// for example going from version 1 to version 2, whilst retaining the version 1 build
        /// output for backwards compatibility.
        /// The installer uses this method to unregister the driver during uninstall or when upgrading.
        /// </remarks>
        [ComUnregisterFunction]
        public static void UnregisterASCOM(Type t)
        {
             RegUnregASCOM(false);
        }
        /// <summary>
        /// True if the COM port is connected - comport is nor really relevant, but kept for ASCOM compatibility.
        /// </summary>
        private bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }

        public bool IsCalibrated { get => isCalibrated; set => isCalibrated = value; }
        private bool isCalibrated;

        /// <summary>
        /// Use this function to centralise the throwing of NotConnected driver exceptions when attempting 
        /// to control the focuser and it is not connected to SELMENEX.
        /// </summary>
        /// <param name="message">command for logging purposes</param>
        /// <exception cref="ASCOM.NotConnectedException">Raised of the focuser is not connected to the Web  Link driver</exception>
        private void CheckConnected(string message)
        {
            // Only IsMoving and the Command methods call this; position, move and halt work from
            // the server alone.
            if (!IsConnected)
            {
                throw new ASCOM.NotConnectedException(message);
            }
        }

        /// <summary>
        /// Read the device configuration from the ASCOM Profile store
        /// </summary>
        internal void ReadProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Focuser";
                // The stored port value is read for profile compatibility only; requests always go
                // to the local HTTP server.
                Focuser.comPort = driverProfile.GetValue(Focuser.driverID, Focuser.comPortProfileName, string.Empty, Focuser.comPortDefault);
            }
        }

        #endregion
        #region Private properties and methods
        // here are some useful properties and methods that can be used as required
        // to help with driver development

        #region ASCOM Registration

        // Constants used for Profile persistence
        internal static string driverID = "ASCOM.SELMENEX.Focuser";
        private static readonly string DRIVER_DESCRIPTION = "SELMENEX Focuser";

        internal static string comPortProfileName = "COM Port"; // Constants used for Profile persistence
        internal static string comPortDefault = "COM1";
        internal static string traceStateProfileName = "Trace Level";
        internal static string traceStateDefault = "false";

        /// <summary>
        /// Log helper function that logs a message under the default identifier
        /// </summary>
        /// <param name="message">message</param>
        internal void LogMessage(string message)
        {
            LogMessage("Focuser", message);
        }

        /// <summary>
        /// Log helper function that takes identifier and string to log
        /// </summary>
        /// <param name="identifier">short id for the log</param>
        /// <param name="message">message to log</param>
        internal void LogMessage(string identifier, string message)
        {
            log.Info(identifier + " : " + message);
        }

        /// <summary>
        /// Log helper function that takes formatted strings and arguments
        /// </summary>
        /// <param name="identifier">short id for the log</param>
        /// <param name="message">message to log</param>
        /// <param name="args">formatted args</param>
        internal void LogFormattedMessage(string identifier, string message, params object[] args)
        {
            // string.Format throws FormatException when message has a placeholder index beyond
            // args.
            string formattedMessage = string.Format(message, args);
            log.Info(identifier + " : " + formattedMessage);
        }

        /// <summary>
        /// Log helper function that takes formatted strings and arguments
        /// </summary>
        /// <param name="message">message to log</param>
        /// <param name="args">formatted strings</param>
        internal void LogFormattedMessage(string message, params object[] args)
        {
            LogFormattedMessage("Focuser", message, args);
        }
        #endregion



        #endregion
    }
}
