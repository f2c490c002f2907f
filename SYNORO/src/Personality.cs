/*
 * Supplies the application's fixed identity as static read-only properties: the icon of the
 * running executable, a long and a short name, and a version string built from the assembly file
 * version.
 */
using PWLib;
using System.Drawing;
using System.Windows.Forms;
namespace SYNORO
{
    class Personality
    {
        public static Icon AppIcon
        {
            get
            {
                return Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
        }
        public static string AppNameLong
        {
            get
            {
                return "Dorrovan PWI";
            }
        }

        public static string AppNameShort
        {
            get
            {
                return "SELMENEX";
            }
        }

        public static string AppVersion
        {
            get
            {
                return PWLib.AppVersion.ToString3WithReleaseType(PWLib.AppVersion.AssemblyFileVersion);
            }
        }
    }
}
