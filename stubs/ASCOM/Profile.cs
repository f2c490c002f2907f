// Stand-in for the ASCOM Platform's profile store (no package serves the platform here):
// each driver's values are kept as "name=value" lines in a per-user file,
// <ApplicationData>/ASCOM/Profile/<DeviceType>/<driverId>.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ASCOM.Utilities
{
    public class Profile : IDisposable
    {
        private const string DescriptionName = "";

        public string DeviceType { get; set; }

        public void Register(string driverId, string description)
        {
            var values = Read(driverId) ?? new Dictionary<string, string>();
            values[DescriptionName] = description;
            Write(driverId, values);
        }

        public void Unregister(string driverId)
        {
            File.Delete(FilePath(driverId));
        }

        /// <summary>The stored value, or defaultValue when the driver or the name has none.</summary>
        public string GetValue(string driverId, string name, string subKey, string defaultValue)
        {
            var values = Read(driverId);
            // A missing value is only returned here; it is not written back to the profile, as the
            // ASCOM Platform does with a given default.
            return values != null && values.TryGetValue(Key(name, subKey), out var value) ? value : defaultValue;
        }

        public void Dispose()
        {
        }

        private static string Key(string name, string subKey) => string.IsNullOrEmpty(subKey) ? name : subKey + "\\" + name;

        private string FilePath(string driverId)
        {
            // A null DeviceType gives the root folder in this stub, while the ASCOM class defaults
            // DeviceType to Telescope.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ASCOM", "Profile", DeviceType ?? "");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, driverId + ".txt");
        }

        private Dictionary<string, string> Read(string driverId)
        {
            string path = FilePath(driverId);
            if (!File.Exists(path))
                return null;
            return File.ReadAllLines(path)
                .Select(line => line.Split(new[] { '=' }, 2))
                .Where(parts => parts.Length == 2)
                .ToDictionary(parts => parts[0], parts => parts[1]);
        }

        private void Write(string driverId, Dictionary<string, string> values)
        {
            File.WriteAllLines(FilePath(driverId), values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }
}
