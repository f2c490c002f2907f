// Stand-in for the SELMENEX web server that the ASCOM drivers call (a server that commands a
// mount): answers the drivers' paths from a simulated mount and focuser whose state the requests
// change. Replies are plain text: "OK" for a command, "true"/"false", a number, or for /status
// one "key=value" line per value.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using PWLib;

namespace SelmenexServer
{
    public class StandInServer : IDisposable
    {
        private const int TickMsec = 20;

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly Timer _timer;
        private DateTime _lastTick = DateTime.Now;

        public SimulatedMount Mount { get; }
        public SimulatedFocuser Focuser { get; }
        public double MaxSlewSpeedRadsPerSec { get; }

        public StandInServer(int port, double latitudeDegs, double longitudeDegs)
        {
            Mount = new SimulatedMount(latitudeDegs, longitudeDegs, 10.0);
            Focuser = new SimulatedFocuser(60000, 20000);
            MaxSlewSpeedRadsPerSec = 4.0 * Math.PI / 180.0;
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            _timer = new Timer(_ => Tick(), null, TickMsec, TickMsec);
            new Thread(Serve) { IsBackground = true, Name = "stand-in server" }.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
            _listener.Close();
        }

        private void Tick()
        {
            lock (_lock)
            {
                DateTime now = DateTime.Now;
                double seconds = (now - _lastTick).TotalSeconds;
                _lastTick = now;
                Mount.Tick(seconds);
                Focuser.Tick(seconds);
            }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                int status = 200;
                string reply;
                try
                {
                    lock (_lock)
                    {
                        reply = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                    }
                    if (reply == null)
                    {
                        status = 404;
                        reply = "unknown request " + context.Request.Url.AbsolutePath;
                    }
                }
                catch (Exception e)
                {
                    status = 400;
                    reply = "bad request: " + e.Message;
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>The reply to one request, or null for an unknown path.</summary>
        private string Answer(string path, NameValueCollection query)
        {
            const string ok = "OK";
            switch (path)
            {
                case "/status": return Status();
                case "/SELMENEX/version": return "stand-in " + Assembly.GetExecutingAssembly().GetName().Version;

                case "/mount/slewtoradecapp":
                    if (Mount.IsParked)
                        return "ERROR: mount is parked";
                    Mount.SlewTo(Number(query, "ra"), Number(query, "dec"));
                    return ok;
                case "/mount/stop": Mount.Stop(); return ok;
                case "/mount/is_slewing": return Bool(Mount.IsSlewing);
                case "/mount/park": Mount.Park(); return ok;
                case "/mount/unpark": Mount.Unpark(); return ok;
                case "/mount/set_park": Mount.SetParkHere(); return ok;
                case "/mount/is_park_complete": return Bool(Mount.IsParked);
                case "/mount/has_switches": return Bool(true);
                case "/mount/find_switches": Mount.FindHome(); return ok;
                case "/mount/is_find_switches_complete": return Bool(Mount.IsHomed);
                case "/mount/sync_to_coordinates": Mount.Sync(Number(query, "ra"), Number(query, "dec")); return ok;
                case "/mount/add_alignment_reference": Mount.AddReference(Number(query, "ra"), Number(query, "dec")); return ok;
                case "/mount/tracking_on": Mount.SetTracking(true); return ok;
                case "/mount/tracking_off": Mount.SetTracking(false); return ok;
                case "/mount/move": Mount.MoveAxis((int)Number(query, "axis"), Number(query, "rate")); return ok;
                case "/mount/pulseguide": Mount.PulseGuide((int)Number(query, "dir"), (int)Number(query, "msec"), Number(query, "rate")); return ok;
                case "/mount/sideofpier": return Mount.IsSideOfPierWest ? "1" : "0";
                case "/mount/destinationsideofpier": return SimulatedMount.IsWestOfMeridian(Mount.LstHours - Number(query, "ra")) ? "0" : "1";
                case "/mount/alignment_mode": return "GEM";
                case "/mount/maximumslewspeed": return StringUtil.FormatDoubleStrict(MaxSlewSpeedRadsPerSec);

                case "/focuser/isconnected": return Bool(true);
                case "/focuser/ismoving": return Bool(Focuser.IsMoving);
                case "/focuser/maxstep": return Focuser.MaxStep.ToString(CultureInfo.InvariantCulture);
                case "/focuser/position": return ((int)Math.Round(Focuser.Position)).ToString(CultureInfo.InvariantCulture);
                case "/focuser/move": Focuser.MoveTo((int)Number(query, "target")); return ok;
                case "/focuser/halt": Focuser.Halt(); return ok;
            }
            return null;
        }

        private string Status()
        {
            var values = new List<KeyValuePair<string, object>>
            {
                Pair("mount.connected", true),
                Pair("mount.ra_app_hours", Mount.RaHours),
                Pair("mount.dec_app_degs", Mount.DecDegs),
                Pair("mount.latitude_degs", Mount.LatitudeDegs),
                Pair("mount.longitude_degs", Mount.LongitudeDegs),
                Pair("mount.azimuth_degs", Mount.AzimuthDegs),
                Pair("mount.altitude_degs", Mount.AltitudeDegs),
                Pair("mount.is_slewing", Mount.IsSlewing),
                Pair("mount.is_tracking", Mount.IsTracking),
                Pair("mount.is_pulse_guiding", Mount.IsPulseGuiding),
                Pair("mount.is_gem", true),
                Pair("mount.lst_rads", Mount.LstHours * Math.PI / 12.0),
                Pair("mount.meridian_sweep_angle_rads", 0.0),
                Pair("mount.is_side_of_pier_west", Mount.IsSideOfPierWest),
                Pair("alignment.reference_count", (double)Mount.ReferenceCount),
            };
            var sb = new StringBuilder();
            foreach (var pair in values)
            {
                string text = pair.Value is bool b ? Bool(b) : StringUtil.FormatDoubleStrict((double)pair.Value);
                sb.Append(pair.Key).Append('=').Append(text).Append('\n');
            }
            return sb.ToString();
        }

        private static KeyValuePair<string, object> Pair(string key, object value) => new KeyValuePair<string, object>(key, value);

        private static string Bool(bool value) => value ? "true" : "false";

        private static double Number(NameValueCollection query, string name)
        {
            string text = query[name];
            if (text == null)
                throw new ArgumentException("missing parameter " + name);
            return StringUtil.ParseDoubleStrict(text);
        }
    }
}
