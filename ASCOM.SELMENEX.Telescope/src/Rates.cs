/*
 * Rate holds one minimum and maximum pair. AxisRates builds the list of such ranges for one
 * telescope axis, and TrackingRates lists the supported drive rates. Both collections are indexed
 * from 1 and enumerate their items in array order. TrackingRates acts as its own enumerator and
 * keeps a separate position for each thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ASCOM.DeviceInterface;
using System.Runtime.InteropServices;
using System.Threading;

namespace ASCOM.SELMENEX
{
    /// <summary>
    /// This class implements an AxisRate for the ASCOM driver.
    /// </summary>
    [Guid("c72c0a3e-7227-444f-b5b0-b613c21e6a8c")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Rate : IRate
    {

        double maximum = 0.0;
        double minimum = 0.0;

        /// <summary>
        /// Arguments come minimum first, then maximum, the reverse of the order the fields are
        /// declared in.
        /// </summary>
        internal Rate(double minimum, double maximum)
        {
            this.maximum = maximum;
            this.minimum = minimum;
        }

        public void Dispose()
        {
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
    }


    /// <summary>
    /// This class implements AxisRates for the ASCOM driver.
    /// </summary>
    [Guid("395be2f4-d518-4702-967a-0ddbfa69a2cb")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AxisRates : IAxisRates, IEnumerable
    {

        TelescopeAxes axis;
        readonly Rate[] rates;

        /// <summary>
        /// The primary and secondary axes each get a single range from 0 to
        /// MaximumSlewSpeedDegPerSec, so Count is 1. The tertiary axis gets an empty array, so
        /// Count is 0 and enumeration yields nothing.
        /// </summary>
        internal AxisRates(TelescopeAxes axis, double MaximumSlewSpeedDegPerSec)
        {
            this.axis = axis;
            switch (axis)
            {
                case TelescopeAxes.axisPrimary:
                    rates = new Rate[] { new Rate(0.0, MaximumSlewSpeedDegPerSec), };
                   break;
                case TelescopeAxes.axisSecondary:
                    rates = new Rate[] { new Rate(0.0, MaximumSlewSpeedDegPerSec), };
                    break;
                case TelescopeAxes.axisTertiary:
                    rates = new Rate[0];
                    break;
            }
        }

        public int Count { get { return rates.Length; } }

        public void Dispose()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return rates.GetEnumerator();
        }

        /// <summary>
        /// Index 1 maps to rates[0]. Index 0, or any index above Count, throws from the array
        /// access.
        /// </summary>
        public IRate this[int index] { get { return rates[index - 1]; } } // 1-based

    }

    /// <summary>
    /// This class implements TrackingRates for the ASCOM driver.
    /// This enables the tracking rate setting in our scope sub-GUI to fill with the options for now.
    /// </summary>
    [Guid("1003fc12-5cf7-442e-ac3e-e872e3b9d28e")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TrackingRates : ITrackingRates, IEnumerable, IEnumerator
    {
        readonly DriveRates[] trackingRates = { DriveRates.driveSidereal, DriveRates.driveLunar, DriveRates.driveSolar };
        /// <summary>
        /// Each thread starts at -1, so enumerations on different threads do not move each other's
        /// position.
        /// </summary>
        readonly ThreadLocal<int> pos = new ThreadLocal<int>(() => -1); // Enumeration position kept per thread
        private static readonly object lockObj = new object();

        internal TrackingRates() { }

        public int Count { get { return trackingRates.Length; } }

        /// <summary>
        /// Returns this same object, so a second GetEnumerator call on the same thread restarts any
        /// enumeration already in progress there.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            pos.Value = -1; // Resets to -1.
            return this;
        }

        public void Dispose()
        {
        }

        public DriveRates this[int index] { get { return trackingRates[index - 1]; } } // 1-based

        public object Current
        {
            get
            {
                lock (lockObj)
                {
                    // Current is valid only after MoveNext has returned true. Reading it before
                    // the first MoveNext, or after the end, throws.
                    if (pos.Value < 0 || pos.Value >= trackingRates.Length) throw new InvalidOperationException();
                    return trackingRates[pos.Value];
                }
            }
        }

        public bool MoveNext()
        {
            lock (lockObj)
            {
                // With three rates, pos goes to 0, 1 and 2 and returns true each time, then
                // reaches 3 and returns false.
                if (++pos.Value >= trackingRates.Length) return false;
                return true;
            }
        }

        public void Reset()
        {
            pos.Value = -1; // Resets to -1. Essentially reset...
        }

    }

}
