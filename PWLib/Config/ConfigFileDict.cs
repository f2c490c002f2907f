using System.Collections.Generic;
using System.IO;

namespace PWLib.Config
{
    /// <summary>
    /// Keys and values read from "key=value" lines; blank lines and lines starting with '#' are skipped.
    /// Reading a key that is not there throws KeyNotFoundException.
    /// </summary>
    public class ConfigFileDict
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string this[string key] => _values[key];

        public ICollection<string> Keys => _values.Keys;

        public void LoadFromString(string text)
        {
            using (var reader = new StringReader(text))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                        continue;
                    int equals = line.IndexOf('=');
                    if (equals < 0)
                        throw new InvalidDataException("Expected key=value, got: " + line);
                    _values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }
    }
}
