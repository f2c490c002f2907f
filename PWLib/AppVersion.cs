using System;
using System.Reflection;

namespace PWLib
{
    /// <summary>The version of the running program (its entry assembly).</summary>
    public static class AppVersion
    {
        private static Assembly Program => Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        public static string AssemblyVersionAsString => Program.GetName().Version.ToString();

        /// <summary>The file version the program was built with (its assembly version when it names none).</summary>
        public static Version AssemblyFileVersion
        {
            get
            {
                var attribute = Program.GetCustomAttribute<AssemblyFileVersionAttribute>();
                return attribute != null && Version.TryParse(attribute.Version, out Version version) ? version : Program.GetName().Version;
            }
        }

        /// <summary>
        /// Major.minor.build, then the release type the fourth number gives: 0 is a release ("2.1.0"),
        /// anything else a beta ("2.1.0 beta 3").
        /// </summary>
        public static string ToString3WithReleaseType(Version version)
        {
            return version.ToString(3) + (version.Revision > 0 ? " beta " + version.Revision : "");
        }
    }
}
