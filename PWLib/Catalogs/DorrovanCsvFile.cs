using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PWLib.Astro;

namespace PWLib.Catalogs
{
    /// <summary>
    /// Deep-sky objects read from a CSV file whose first line is a header and whose other lines are
    /// "NGC number,Messier number,common name,type,RA2000 hours,Dec2000 degrees,magnitude";
    /// the numbers, the name and the magnitude may be empty.
    /// </summary>
    public class DorrovanCsvFile
    {
        private const int FieldCount = 7;

        public List<DorrovanCsvObject> Objects { get; } = new List<DorrovanCsvObject>();

        /// <summary>Reads the file in place of any objects read before; throws InvalidDataException for a malformed line.</summary>
        public void Load(string path)
        {
            Objects.Clear();
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] f = lines[i].Split(',');
                if (f.Length != FieldCount
                    || !TryParseNumber(f[0], out int ngc) || !TryParseNumber(f[1], out int messier)
                    || !double.TryParse(f[4], NumberStyles.Float, CultureInfo.InvariantCulture, out double raHours)
                    || !double.TryParse(f[5], NumberStyles.Float, CultureInfo.InvariantCulture, out double decDegs))
                {
                    throw new InvalidDataException(path + " line " + (i + 1) + ": expected " + FieldCount + " fields with numeric RA and Dec");
                }
                double magnitude = double.TryParse(f[6], NumberStyles.Float, CultureInfo.InvariantCulture, out double mag) ? mag : double.NaN;
                Objects.Add(new DorrovanCsvObject(ngc, messier, f[2].Trim(), f[3].Trim(), raHours, decDegs, magnitude));
            }
        }

        /// <summary>An empty field is 0 (no number).</summary>
        private static bool TryParseNumber(string text, out int number)
        {
            number = 0;
            return text.Trim().Length == 0 || int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
        }
    }

    /// <summary>A deep-sky object of a DorrovanCsvFile; its Name is the common name, else "M n", else "NGC n".</summary>
    public class DorrovanCsvObject : SkyObject
    {
        public DorrovanCsvObject(int ngcNumber, int messierNumber, string commonName, string objectType, double raHours, double decDegs, double magnitude)
            : base(commonName.Length > 0 ? commonName : messierNumber > 0 ? "M" + messierNumber : "NGC" + ngcNumber,
                new RaDec(Angle.FromHours(raHours), Angle.FromDegs(decDegs)), magnitude)
        {
            NgcNumber = ngcNumber;
            MessierNumber = messierNumber;
            CommonName = commonName;
            ObjectType = objectType;
            RaHours = raHours;
            DecDegs = decDegs;
        }

        public bool HasCommonName => CommonName.Length > 0;

        /// <summary>Empty when the object has no common name.</summary>
        public string CommonName { get; }

        public bool HasMessierNumber => MessierNumber > 0;

        /// <summary>0 when the object has no Messier number.</summary>
        public int MessierNumber { get; }

        public bool HasNgcNumber => NgcNumber > 0;

        /// <summary>0 when the object has no NGC number.</summary>
        public int NgcNumber { get; }

        /// <summary>e.g. "Galaxy", "Open Cluster", "Globular cluster", "Emission Nebula", "Planetary Nebula", "Nebula".</summary>
        public string ObjectType { get; }

        public double RaHours { get; }

        public double DecDegs { get; }
    }
}
