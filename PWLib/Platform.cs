/*
 * Tells whether the process runs on a Windows NT-family system.
 */
using System;

namespace PWLib
{
    public static class Platform
    {
        public static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;
    }
}
