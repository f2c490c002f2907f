using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PWLib.Astro;

namespace PWLib.Catalogs
{
    /// <summary>
    /// The bright stars, read from a text file of lines "RA2000-degrees Dec2000-degrees magnitude name";
    /// blank lines and lines starting with '#' are skipped.
    /// </summary>
    public class BrightStarCatalog
    {
        /// <summary>The file Load reads; the program sets it to the catalog shipped in its data folder.</summary>
        public static string DefaultFilePath { get; set; } = Path.Combine(Paths.CurrentExecutableDir, "data", "BSC5ra");

        public List<CatalogStar> Stars { get; } = new List<CatalogStar>();

        /// <summary>Reads DefaultFilePath in place of any stars read before; throws InvalidDataException for a malformed line.</summary>
        public void Load()
        {
            Stars.Clear();
            int lineNumber = 0;
            foreach (string line in File.ReadLines(DefaultFilePath))
            {
                lineNumber++;
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                string[] fields = line.Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 4
                    || !double.TryParse(fields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double raDegs)
                    || !double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double decDegs)
                    || !double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double magnitude))
                {
                    throw new InvalidDataException(DefaultFilePath + " line " + lineNumber + ": expected 'RA Dec magnitude name'");
                }
                Stars.Add(new CatalogStar(fields[3].Trim(), Angle.FromDegs(raDegs), Angle.FromDegs(decDegs), magnitude));
            }
        }
    }
}
