using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using PWLib.Astro;

namespace SYNORO.Controls
{
    /// <summary>
    /// This class provides static functions for saving and loading user auto-align files,
    /// which contain a list of alt/az positions.
    /// 
    /// Each line of the file has the form 'ALT:&lt;degrees&gt;\tAZM:&lt;degrees&gt;'.
    /// The positions are not re-sorted in any order.
    /// </summary>
    public class StarSenseUserAutoAlignFile
    {
        public static List<AltAz> LoadFile(string filename)
        {
            List<AltAz> targets = new List<AltAz>();
            using StreamReader reader = new StreamReader(File.Open(filename, FileMode.Open));
            while (!reader.EndOfStream)
            {
                string line = reader.ReadLine();
                // Splitting on both tab and colon turns "ALT:45.5\tAZM:120" into "ALT", "45.5",
                // "AZM", "120", so the values sit at indexes 1 and 3.
                string[] chunks = line.Split(new char[] { '\t', ':' });
                if (chunks[0].Equals ("ALT") && chunks[2].Equals ("AZM"))
                {
                    // Parsing uses the current culture, as SaveFile's writes do, so a file reads
                    // back only under a culture with the same decimal separator.
                    Angle alt = Angle.FromDegs(Convert.ToDouble(chunks[1]));
                    Angle az = Angle.FromDegs(Convert.ToDouble(chunks[3]));
                    targets.Add(new AltAz(alt, az));
                }
                else
                {
                    // Close before throwing so the file is released.
                    reader.Close ();
                    throw new System.Exception ("File format is incorrect");
                }
            }
            reader.Close();
            return targets;
        }

        public static void SaveFile(string filename, List<AltAz> positions)
        {
            // FileMode.Create overwrites any existing file.
            StreamWriter writer = new StreamWriter(File.Open(filename, FileMode.Create));
            foreach (AltAz pos in positions)
            {
                writer.Write("ALT:");
                writer.Write(pos.Alt.Degs);
                writer.Write('\t');
                writer.Write("AZM:");
                writer.WriteLine(pos.Az.Degs);
            }
            writer.Close();
        }

        public const string FILE_EXTENSION = ".sua";
    }
}
