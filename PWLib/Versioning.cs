using System;
using System.Reflection;
using System.Text.RegularExpressions;
using NLog;
using PWLib.Net;

namespace PWLib
{
    /// <summary>Checks a download page for a version newer than the running program.</summary>
    public class Versioning
    {
        private const int TimeoutMsec = 5000;

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly string _updateBaseUrl;
        private readonly Regex _versionRegex;

        /// <summary>The page to read, and a pattern with the groups "major", "minor" and "build" that finds versions on it.</summary>
        public Versioning(string updateBaseUrl, string versionRegex)
        {
            _updateBaseUrl = updateBaseUrl;
            _versionRegex = new Regex(versionRegex);
            UpdateUrl = updateBaseUrl;
        }

        /// <summary>Where to download the newest version: the link it was found in, else the page itself.</summary>
        public string UpdateUrl { get; private set; }

        /// <summary>
        /// Fetches the page and tells whether the newest version on it is above the entry assembly's
        /// major.minor.build; a page that cannot be fetched means no update.
        /// </summary>
        public bool UpdateAvailable()
        {
            string page;
            try
            {
                page = WebUtils.HttpGetString(_updateBaseUrl, TimeoutMsec);
            }
            catch (Exception ex)
            {
                Log.Info("Update check of " + _updateBaseUrl + " failed: " + ex.Message);
                return false;
            }

            Version newest = null;
            foreach (Match match in _versionRegex.Matches(page))
            {
                var version = new Version(int.Parse(match.Groups["major"].Value), int.Parse(match.Groups["minor"].Value), int.Parse(match.Groups["build"].Value));
                if (newest == null || version > newest)
                {
                    newest = version;
                    UpdateUrl = LinkAround(page, match.Index) ?? _updateBaseUrl;
                }
            }
            Version running = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            return newest != null && newest > new Version(running.Major, running.Minor, running.Build);
        }

        /// <summary>The absolute address of the href="..." value the text at the index lies in, or null.</summary>
        private string LinkAround(string page, int index)
        {
            int start = page.LastIndexOf("href=\"", index, StringComparison.OrdinalIgnoreCase);
            if (start < 0)
                return null;
            start += "href=\"".Length;
            int end = page.IndexOf('"', start);
            if (end < index || !Uri.TryCreate(new Uri(_updateBaseUrl), page.Substring(start, end - start), out Uri link))
                return null;
            return link.AbsoluteUri;
        }
    }
}
