using System.Collections.Generic;
using System.IO;
using System.Linq;
using PWLib;

namespace PWI4Core.Versioning
{
    /// <summary>
    /// The program's versions and what changed in each, read from VersionHistory.txt beside the
    /// program ("version|date|changes" lines, newest first). The running version heads the list.
    /// </summary>
    public class VersionHistory
    {
        private static VersionHistory _current;

        public class Entry
        {
            public string Version { get; set; }
            public string Date { get; set; }
            public string Changes { get; set; }
        }

        public string CurrentVersion { get; } = AppVersion.AssemblyVersionAsString;

        public List<Entry> Entries { get; } = new List<Entry>();

        /// <summary>The history, read on the first call.</summary>
        public static VersionHistory GetCurrent()
        {
            if (_current != null)
                return _current;
            var history = new VersionHistory();
            string path = Path.Combine(Paths.CurrentExecutableDir, "VersionHistory.txt");
            if (File.Exists(path))
            {
                history.Entries.AddRange(File.ReadAllLines(path).Select(l => l.Split(new[] { '|' }, 3)).Where(f => f.Length == 3)
                    .Select(f => new Entry { Version = f[0].Trim(), Date = f[1].Trim(), Changes = f[2].Trim() }));
            }
            if (!history.Entries.Any(e => e.Version == history.CurrentVersion))
                history.Entries.Insert(0, new Entry { Version = history.CurrentVersion, Date = "", Changes = "" });
            return _current = history;
        }
    }
}
