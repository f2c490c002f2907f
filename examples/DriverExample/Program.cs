// Does an ASCOM client's part: creates the SELMENEX focuser and telescope drivers, connects them
// to the SELMENEX web server at localhost:5555 and calls their jobs, printing each result.
using System;
using System.Threading;
using ASCOM.DeviceInterface;

namespace DriverExample
{
    public static class Program
    {
        public static void Main()
        {
            var focuser = new ASCOM.SELMENEX.Focuser();
            Step("Focuser.Connected = true", () => { focuser.Connected = true; return focuser.Connected; });
            Step("Focuser.DriverInfo", () => focuser.DriverInfo);
            Step("Focuser.MaxStep / MaxIncrement", () => focuser.MaxStep + " / " + focuser.MaxIncrement);
            Step("Focuser.Position", () => focuser.Position);
            // IsMoving is read straight after Move returns, before the focuser has had time to
            // arrive.
            Step("Focuser.Move(40000), IsMoving", () => { focuser.Move(40000); return focuser.IsMoving; });
            Step("Focuser.Position while moving", () => focuser.Position);
            Step("Focuser.IsMoving after 2 s", () => { Thread.Sleep(2000); return focuser.IsMoving; });
            Step("Focuser.Position", () => focuser.Position);
            // Halt comes 300 ms into the move, so the printed position should lie short of 10000.
            Step("Focuser.Move(10000), Halt, Position", () => { focuser.Move(10000); Thread.Sleep(300); focuser.Halt(); Thread.Sleep(300); return focuser.Position; });
            Step("Focuser.Connected = false", () => { focuser.Connected = false; return focuser.Connected; });
            Step("Focuser.IsMoving while disconnected", () => focuser.IsMoving);

            var telescope = new ASCOM.SELMENEX.Telescope();
            // Read before Connected is set and before any target has been given, so it shows what
            // the driver does with an unset target.
            Step("Telescope.TargetRightAscension before it is set", () => telescope.TargetRightAscension);
            Step("Telescope.Connected = true", () => { telescope.Connected = true; return telescope.Connected; });
            Step("Telescope.DriverVersion", () => telescope.DriverVersion);
            Step("Telescope.SiteLatitude / SiteLongitude", () => telescope.SiteLatitude + " / " + telescope.SiteLongitude);
            Step("Telescope.SiderealTime", () => telescope.SiderealTime);
            Step("Telescope.AlignmentMode", () => telescope.AlignmentMode);
            // Adding 23 and taking the remainder of 24 gives LST minus one hour kept in 0–24; for
            // example, LST 0.5 gives 23.5.
            Step("Telescope.SlewToCoordinates(LST - 1 h, 30)", () => { telescope.SlewToCoordinates((telescope.SiderealTime + 23) % 24, 30); return Position(telescope); });
            Step("Telescope.SideOfPier", () => telescope.SideOfPier);
            // Asks which pier side a slew would end on without moving; with LST 23 the RA becomes
            // (23 + 2) % 24 = 1.
            Step("Telescope.DestinationSideOfPier(LST + 2 h, 10)", () => telescope.DestinationSideOfPier((telescope.SiderealTime + 2) % 24, 10));
            // The async slew returns at once, so Slewing is read while the mount is still under
            // way.
            Step("Telescope.SlewToCoordinatesAsync(LST + 2 h, 10), Slewing", () => { telescope.SlewToCoordinatesAsync((telescope.SiderealTime + 2) % 24, 10); return telescope.Slewing; });
            // The 500 ms wait lets the async slew start before it is aborted; the printed position
            // shows where it stopped.
            Step("Telescope.AbortSlew, Slewing", () => { Thread.Sleep(500); telescope.AbortSlew(); return telescope.Slewing + " at " + Position(telescope); });
            // RA 25 h lies outside 0–24. The job returns an empty string, so on success only the
            // label prints.
            Step("Telescope.SlewToCoordinates(RA 25 h) out of range", () => { telescope.SlewToCoordinates(25, 10); return ""; });
            Step("Telescope.TargetRightAscension/Declination, SlewToTarget", () =>
            {
                // The target is one hour of RA past the current LST, at declination 45.
                telescope.TargetRightAscension = (telescope.SiderealTime + 1) % 24;
                telescope.TargetDeclination = 45;
                telescope.SlewToTarget();
                return Position(telescope);
            });
            // Syncs to 0.1 h (six minutes of RA) past the target and one degree lower, so the
            // printed position should jump by that much.
            Step("Telescope.SyncToCoordinates(target + 0.1 h, 44)", () => { telescope.SyncToCoordinates((telescope.TargetRightAscension + 0.1) % 24, 44); return Position(telescope); });
            Step("Telescope.SyncToTarget", () => { telescope.SyncToTarget(); return Position(telescope); });
            // The parameter is the current RA and Dec joined by a colon, taken after the syncs
            // above.
            Step("Telescope.Action(AddAlignmentReference)", () => telescope.Action("Telescope:AddAlignmentReference", telescope.RightAscension + ":" + telescope.Declination));
            Step("Telescope.Tracking = false", () => { telescope.Tracking = false; Thread.Sleep(400); return telescope.Tracking; });
            Step("Telescope.Tracking = true", () => { telescope.Tracking = true; Thread.Sleep(400); return telescope.Tracking; });
            Step("Telescope.TrackingRates", () => { var names = ""; foreach (DriveRates rate in telescope.TrackingRates) names += rate + " "; return names; });
            Step("Telescope.TrackingRate = driveLunar", () => { telescope.TrackingRate = DriveRates.driveLunar; return telescope.TrackingRate; });
            // ASCOM axis-rate collections count from 1, so rates[1] is the first range.
            Step("Telescope.AxisRates(primary)", () => { IAxisRates rates = telescope.AxisRates(TelescopeAxes.axisPrimary); return rates.Count + " range, " + rates[1].Minimum + " to " + rates[1].Maximum + " deg/s"; });
            // A rate of 0 stops the axis; the 300 ms wait lets it settle before Dec is read again.
            Step("Telescope.MoveAxis(secondary, 2 deg/s) for 1 s", () => { double before = telescope.Declination; telescope.MoveAxis(TelescopeAxes.axisSecondary, 2); Thread.Sleep(1000); telescope.MoveAxis(TelescopeAxes.axisSecondary, 0); Thread.Sleep(300); return "Dec " + before.ToString("F2") + " -> " + telescope.Declination.ToString("F2"); });
            Step("Telescope.MoveAxis(primary, 100 deg/s) out of range", () => { telescope.MoveAxis(TelescopeAxes.axisPrimary, 100); return ""; });
            // IsPulseGuiding is read at once, inside the 1000 ms pulse; the next step reads it
            // again after it should have ended.
            Step("Telescope.PulseGuide(north, 1000 ms), IsPulseGuiding", () => { telescope.PulseGuide(GuideDirections.guideNorth, 1000); return telescope.IsPulseGuiding; });
            Step("Telescope.IsPulseGuiding after 1.5 s", () => { Thread.Sleep(1500); return telescope.IsPulseGuiding; });
            Step("Telescope.FindHome, AtHome", () => { telescope.FindHome(); return telescope.AtHome + " at " + Position(telescope); });
            // SetPark stores the present position as the park position before Park drives there.
            Step("Telescope.SetPark, Park, AtPark", () => { telescope.SetPark(); telescope.Park(); return telescope.AtPark; });
            Step("Telescope.SlewToCoordinates while parked", () => { telescope.SlewToCoordinates(1, 1); return ""; });
            Step("Telescope.Unpark, AtPark", () => { telescope.Unpark(); return telescope.AtPark; });
            Step("Telescope.Connected = false", () => { telescope.Connected = false; return telescope.Connected; });
            Step("Telescope.Altitude while disconnected", () => telescope.Altitude);
            telescope.Dispose();
            focuser.Dispose();
        }

        /// <summary>
        /// Reads the four coordinates in separate calls, so on a moving mount they can come from
        /// slightly different moments; RA is printed to three decimals of an hour and the angles to
        /// two decimals of a degree.
        /// </summary>
        private static string Position(ITelescopeV3 telescope)
        {
            return string.Format("RA {0:F3} h, Dec {1:F2}, Alt {2:F2}, Az {3:F2}",
                telescope.RightAscension, telescope.Declination, telescope.Altitude, telescope.Azimuth);
        }

        /// <summary>
        /// Runs one job and prints its label and result on one line. If the job throws, the
        /// exception's type name and message are printed instead and the run goes on, so the
        /// deliberately bad calls below do not stop the later steps.
        /// </summary>
        private static void Step(string what, Func<object> job)
        {
            try
            {
                // A null result concatenates as an empty string, so it prints just the label and a
                // colon.
                Console.WriteLine(what + ": " + job());
            }
            catch (Exception e)
            {
                Console.WriteLine(what + ": " + e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
