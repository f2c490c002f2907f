using System;
using System.Linq;

using System.Threading;
using System.Diagnostics;

using ASCOM.Exceptions;
using ASCOM.DeviceInterface;
using PWLib;
using PWLib.Net;
using PWLib.Config;


namespace ASCOM.SELMENEX
{
    /// <summary>
    /// This class loops a background thread which keeps a table of the latest
    /// status of the telescope, but keeping it updated via the ASCOM interface.
    /// </summary>
    internal class AscomTelescopeThread
    {
        private AscomLogger _log;
        public Exception LastException { get; private set; }

        public AscomTelescopeThread(AscomLogger logger)
        {
            _log = logger;
        }

        // Status variables for owner to check on the health of our thread
        private readonly object _threadLock = new object();

        /// <summary>
        /// All mount traffic goes to this local server; each request has the 2000 ms timeout below.
        /// </summary>
        const string _serverUrlBase = "http://localhost:5555";
        const int _serverTimeoutMsec = 2000;
        public static readonly int REFRESH_PERIOD_MS = 250; // How often we update our status structure.
        /// <summary>
        /// Created in Start but never waited on by any caller; the loop only uses
        /// _serverRequestQueued as a 50 ms wait.
        /// </summary>
        private AutoResetEvent _serverRequestProcessed;
        private AutoResetEvent _serverRequestQueued; 

        DateTime _nextRefreshTime;
        private Thread _thread;

        private readonly object _statusLock = new object();
        private AscomTelescopeStatus _latestStatus = new AscomTelescopeStatus();

        /// <summary>
        /// Monitor target pulsed after every status refresh attempt and when the thread exits,
        /// waking WaitForStatusUpdate.
        /// </summary>
        private readonly object _updateReceived = new object(); // This is for WaitForStatusUpdate.
        private int _threadCount = 0;
        private readonly object _requestLock = new object(); // This is used as the protected work area when the background thread is fetching new status.

        public bool IsThreadStarted()
        {
            lock (_threadLock)
            {
                return _thread != null;
            }
        }

        /// <summary>
        /// Returns true once a status refresh has signalled within two waits of 350 ms each; on
        /// failure the thread is stopped and false returned.
        /// </summary>
        public bool Start()
        {
            _log.Info("request to start background thread");
            lock (_threadLock)
            {
                // Starting twice is harmless: an existing thread is reused and no status wait is
                // performed.
                if (_thread != null)
                {
                    _log.Info("thread already started.  Does nothing");
                    return true;
                }

                // Initialize our threads communication infrastructure
                // AutoResetEvents are thread synchronization events.  The _serverRequestQueued has the listening thread block until something adds to the queue.  The EventSet is visible here
                // and the thread queues a request.  
                _serverRequestQueued = new AutoResetEvent(false);
                _serverRequestProcessed = new AutoResetEvent(false);

                _thread =
                    new Thread(ThreadLoop) { Name = "background ASCOM Telescope Thread #" + ++_threadCount, IsBackground = true };
                _thread.Start();
            }

            // Wait for update from the status thread, this means we'll have a status upon return from SafeStart()
            _log.Info("wait for first update from " + _thread.Name);
            // The thread may pulse before this wait begins, in which case the pulse is missed and
            // only the next refresh, 250 ms later, satisfies it; hence the second try.
            bool updateReceived = WaitForStatusUpdate();
            if (!updateReceived)
            {
                _log.Info("update didn't arrive - trying again.");
                updateReceived = WaitForStatusUpdate();
            }

            if (!updateReceived)
            {
                // Status Thread failed to start -- Return a failure indicator so that ASCOM driver can notify ASCOM hub of failure starting up and workaround.

                _log.Info("ASCOM driver is not receiving update from SELMENEX. Stopping background thread");
                Stop();
            }

            return updateReceived;
        }

        public void Stop()
        {
            Thread thread;
            lock (_threadLock)
            {
                if (_thread == null) return;
                thread = _thread;
                _log.Info("interrupting " + _thread.Name);
                // Interrupt only takes effect when the thread blocks or waits, e.g. in the 50 ms
                // wait in ThreadLoop.
                _thread.Interrupt();
            }
            // Gives the loop up to one request timeout and one refresh period to notice the
            // interrupt and run its exit path before the reference is dropped.
            thread.Join(_serverTimeoutMsec + REFRESH_PERIOD_MS);
            lock (_threadLock) // force lock in case thread is hung.  This is a harsh blow to the background thread.
            {
                if (_thread == thread)
                    _thread = null;
            }
        }

        public bool WaitForStatusUpdate()
        {
            bool success;
            lock (_updateReceived)
            {
                // Waits 350 ms, one refresh period plus 100 ms margin. A pulse counts as success
                // even when it comes from thread exit or a failed refresh.
                success = Monitor.Wait(_updateReceived, REFRESH_PERIOD_MS + 100);
            }

            if (!success)
            {
                _log.Info("No update received in expected time");
            }
            
            return success;
        }

        public AscomTelescopeStatus GetLatestStatus()
        {
            lock (_statusLock)
            {
                // Returns a copy so callers never see the snapshot change under them.
                return _latestStatus.Clone();
            }
        }

        /// <summary>
        /// Meat of the status thread -- executes in a loop updating status variables.
        /// </summary>

        private void ThreadLoop()
        {
            // Set to now so the first MaintainStatus refreshes immediately.
            _nextRefreshTime = DateTime.Now;

            // Provide the minimal exception handing so that the thread will not crash and we'll always get a log of what happened
            try
            {
                MaintainStatus();

                while (true) // This is an infinite loop of updates, interrupted by some ASCOM client
                {
                    try
                    {
                        // Acts as a 50 ms pacing delay; MaintainStatus runs whether or not the
                        // event was set.
                        if (_serverRequestQueued.WaitOne(50))
                        {
                        }

                        MaintainStatus();
                    }
                    catch (ThreadInterruptedException)
                    {
                        _log.Info("AscomTelesceopThread for communication was interrupted");
                        break;
                    }
                    catch (Exception e)
                    {
                        _log.Info("Recieved an excepton during communication with PWI's ASCOM web server. " + e);
                        // Any exception other than an interrupt ends polling; RefreshStatusNow
                        // catches its own errors, so this is for failures outside it.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                _log.Info("Status Thread did not start smoothly. The following exception was swallowed" + e);
            }

            // Dont let anything external scream.
            _log.Info("Background Communication thread exiting...");

            // Make sure that nothing external will be able to read an unused status.
            lock (_statusLock)
            {
                // Marks the last snapshot disconnected so callers stop trusting stale values after
                // the thread dies.
                _latestStatus.IsConnected = false;
            }

            // Lock out the thread so it can't start up again while we are exiting; a thread that
            // Start has already put in its place is left alone.
            lock (_threadLock)
            {
                if (_thread == Thread.CurrentThread)
                    _thread = null;
            }

            _serverRequestProcessed.Set(); // Let Threadloop go if its waiting so that it can process the Thread interruption exception.

            // Let everyone know that the background communication thread terminated
            lock (_updateReceived)
            {
                // Wakes any waiter in Start so it can return rather than time out.
                Monitor.PulseAll(_updateReceived);
            }
        }


        public String SubmitRequest(string request)
            {
            _log.Info("Submitting Synchronus request: " + request);
                string response = Request(request);
                _log.Info("Response: " + response);
                return response;
            }


        /// <summary>
        /// For unit testing, you can use this functionality to ask the thread to refresh its status now, for testing
        /// rather than waiting and checking to see if its refreshed in time
        /// </summary>
        public void RefreshStatusNow()
        {
            try
            {
                AscomTelescopeStatus status = new AscomTelescopeStatus();
                string response = Request("/status");
                ConfigFileDict dict = new ConfigFileDict();
                dict.LoadFromString(response);
                _log.Debug("Status request received.  length of dictionary : " + dict.Keys.Count);
                // A missing or malformed key throws and aborts the entire update, not just this
                // field.
                status.IsConnected = GetBool(dict, "mount.connected");
                status.RaAppHours = GetDouble(dict, "mount.ra_app_hours");
                status.DecAppDegs = GetDouble(dict, "mount.dec_app_degs");
                status.SiteLatitudeDegs = GetDouble(dict, "mount.latitude_degs");
                status.SiteLongitudeDegs = GetDouble(dict, "mount.longitude_degs");
                status.AzimuthDegs = GetDouble(dict, "mount.azimuth_degs");
                status.AltitudeDegs = GetDouble(dict, "mount.altitude_degs");
                status.IsSlewing = GetBool(dict, "mount.is_slewing");
                status.IsTracking = GetBool(dict, "mount.is_tracking");
                status.IsPulseGuiding = GetBool(dict, "mount.is_pulse_guiding");
                status.IsGem = GetBool(dict, "mount.is_gem");
                status.LstRads = GetDouble(dict, "mount.lst_rads");
                status.MeridianSweepAngleRads = GetDouble(dict, "mount.meridian_sweep_angle_rads");
                status.IsSideOfPierWest = GetBool(dict, "mount.is_side_of_pier_west");
                status.AlignReferenceCount = GetDouble(dict, "alignment.reference_count");

                lock (_statusLock)
                {
                    // Swapping in a new object keeps readers from seeing a half-filled status.
                    _latestStatus = status;
                }


            }
            catch (ThreadInterruptedException)
            {
                // Stop's interrupt ends the status loop rather than counting as a failed update.
                throw;
            }
            catch (Exception e) // Something went wrong. Probably a communication error.
            {
                lock (_statusLock)
                {
                    _latestStatus.IsConnected = false;
                }

                LastException = e;
                _log.Info("Error updating status.  status flags unchanged" + e.Message);
                // Don't fail.  Allow Status Thread to continue.
            }
            finally
            {
                lock (_updateReceived)
                {
                    // Pulsed even on failure, so waiters wake on every attempt and cannot tell
                    // success from this signal alone.
                    Monitor.PulseAll(_updateReceived);
                }
            }
        }


        private void MaintainStatus() // Called by the thread running loop MaintainStatus() -- These happen in the real-time Loop - don't do anything lightly.
        {
            DateTime now = DateTime.Now;
            // Skips the request until the 250 ms deadline passes, even though the loop wakes every
            // 50 ms.
            if (DateTime.Compare(now, _nextRefreshTime) < 0)
            {
                return;
            }

            // Scheduled from now rather than from the old deadline, so a slow request pushes later
            // polls back instead of bunching them.
            _nextRefreshTime = now.AddMilliseconds(REFRESH_PERIOD_MS);

            RefreshStatusNow();
        }


        private bool GetBool(ConfigFileDict statusDict, string keyName)
        {
            _log.Debug("get bool for key: " + keyName);
            return Convert.ToBoolean(statusDict[keyName]);
        }

        private double GetDouble(ConfigFileDict statusDict, string keyName)
        {
            _log.Debug("get Double for key: " + keyName);
            return StringUtil.ParseDoubleStrict(statusDict[keyName]);
        }

        /// <summary>
        /// Make a request to PWI and return the result.
        /// </summary>
        private string Request(string urlPath)
        {
            string url = _serverUrlBase + urlPath;
            _log.Debug("request to server: " + url);
            string response;
            // One request at a time, so caller requests and status polls never overlap on the
            // server.
            lock (_requestLock) // Lock the critical area, so that we can be sure the responses are accurate
            {
                try
                {
                    response = WebUtils.HttpGetString(url, _serverTimeoutMsec);
                }
                catch (Exception e) when (e is ThreadInterruptedException || e.InnerException is ThreadInterruptedException)
                {
                    // Stop's interrupt, which the web request wraps, is passed on as an interrupt
                    // so that the status loop ends.
                    throw new ThreadInterruptedException(e.Message, e);
                }
                catch (Exception e)
                {
                    string errMsg = "could not communicate with SELMENEX, request =" + urlPath;
                    _log.Info(errMsg);
                    // Wrapped as a driver COM exception so ASCOM clients receive a driver error
                    // with the original as inner exception.
                    throw new DriverAccessCOMException(errMsg, 0, e);
                }

            }
            _log.Debug("   response: " + response);
            return response;
        }
    }
}
