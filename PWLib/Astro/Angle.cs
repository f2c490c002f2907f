using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace PWLib.Astro
{
    /// <summary>How ToDms writes an angle that is a place on the Earth.</summary>
    public enum SexagesimalFormat
    {
        /// <summary>Degrees north or south, e.g. 45°30'12.0" N.</summary>
        Latitude = 0,

        /// <summary>Degrees east or west, e.g. 75°12'00.0" W.</summary>
        Longitude = 1
    }

    /// <summary>An immutable angle, held in radians. Two angles are equal when their radians are.</summary>
    public class Angle
    {
        private static readonly Regex SexagesimalPattern = new Regex(
            @"^\s*([+-]?)\s*(\d+(?:\.\d*)?)(?:\s*[:hd°\s]\s*(\d+(?:\.\d*)?)(?:\s*[:m'\s]\s*(\d+(?:\.\d*)?)\s*[s""]?)?\s*[m']?)?\s*$",
            RegexOptions.IgnoreCase);

        private readonly double _rads;

        private Angle(double rads)
        {
            _rads = rads;
        }

        public static Angle Zero { get; } = new Angle(0.0);

        public static Angle FromRads(double rads) => new Angle(rads);

        public static Angle FromDegs(double degs) => new Angle(degs * Math.PI / 180.0);

        public static Angle FromHours(double hours) => new Angle(hours * Math.PI / 12.0);

        /// <summary>
        /// Reads hours, minutes and seconds such as "5:34:31.9", "05 34 31.9", "5h34m31.9s", "5:34.5" or
        /// decimal hours "5.575"; throws FormatException for a blank or malformed text.
        /// </summary>
        public static Angle FromHms(string hms) => FromHours(ParseSexagesimal(hms));

        /// <summary>
        /// Reads degrees, arcminutes and arcseconds such as "-5:23:28", "+22 00 52.2", "22d0m52s",
        /// "22°00'52\"" or decimal degrees; throws FormatException for a blank or malformed text.
        /// </summary>
        public static Angle FromDms(string dms) => FromDegs(ParseSexagesimal(dms));

        /// <summary>The great-circle angle between two points given by RA and Dec (or any longitude and latitude).</summary>
        public static Angle SphericalDistance(Angle ra1, Angle dec1, Angle ra2, Angle dec2)
        {
            double sinHalfDec = Math.Sin((dec2.Rads - dec1.Rads) / 2.0);
            double sinHalfRa = Math.Sin((ra2.Rads - ra1.Rads) / 2.0);
            double h = sinHalfDec * sinHalfDec + Math.Cos(dec1.Rads) * Math.Cos(dec2.Rads) * sinHalfRa * sinHalfRa;
            return new Angle(2.0 * Math.Asin(Math.Min(1.0, Math.Sqrt(h))));
        }

        public double Rads => _rads;

        public double Degs => _rads * 180.0 / Math.PI;

        public double Hours => _rads * 12.0 / Math.PI;

        /// <summary>Hours, minutes and seconds to 0.01 s, e.g. "05:34:31.94" (a minus sign when negative).</summary>
        public string ToHms() => FormatSexagesimal(Hours, 2, "{0}{1:00}:{2:00}:{3}");

        /// <summary>Signed degrees, arcminutes and arcseconds to 0.1", e.g. "+22:00:52.2".</summary>
        public string ToDms() => FormatSexagesimal(Degs, 1, "{0}{1:00}:{2:00}:{3}", "+");

        public string ToDms(SexagesimalFormat format)
        {
            string hemisphere = format == SexagesimalFormat.Latitude ? (Degs < 0 ? "S" : "N") : (Degs < 0 ? "W" : "E");
            return FormatSexagesimal(Math.Abs(Degs), 1, "{1}°{2:00}'{3}\" ") + hemisphere;
        }

        public static bool operator ==(Angle a, Angle b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a._rads == b._rads);

        public static bool operator !=(Angle a, Angle b) => !(a == b);

        public override bool Equals(object obj) => obj is Angle other && other._rads == _rads;

        public override int GetHashCode() => _rads.GetHashCode();

        public override string ToString() => ToDms();

        private static double ParseSexagesimal(string text)
        {
            Match match = SexagesimalPattern.Match(text ?? "");
            if (!match.Success)
                throw new FormatException("'" + text + "' is not an angle such as 12:34:56.7");
            double value = double.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
            for (int group = 3, divisor = 60; group <= 4 && match.Groups[group].Success; group++, divisor *= 60)
            {
                double part = double.Parse(match.Groups[group].Value, CultureInfo.InvariantCulture);
                if (part >= 60)
                    throw new FormatException("'" + text + "': minutes and seconds must be below 60");
                value += part / divisor;
            }
            return match.Groups[1].Value == "-" ? -value : value;
        }

        /// <summary>Splits a value into whole units, minutes and seconds rounded to the given decimals, carrying 60s.</summary>
        private static string FormatSexagesimal(double value, int secondDecimals, string format, string plusSign = "")
        {
            double scale = Math.Pow(10, secondDecimals);
            double totalSeconds = Math.Round(Math.Abs(value) * 3600.0 * scale) / scale;
            string sign = value < 0 && totalSeconds > 0 ? "-" : plusSign;
            long whole = (long)Math.Floor(totalSeconds / 3600.0);
            long minutes = (long)Math.Floor((totalSeconds - whole * 3600.0) / 60.0);
            double seconds = totalSeconds - whole * 3600.0 - minutes * 60.0;
            string secondsText = seconds.ToString("00." + new string('0', secondDecimals), CultureInfo.InvariantCulture);
            return string.Format(CultureInfo.InvariantCulture, format, sign, whole, minutes, secondsText);
        }
    }
}
