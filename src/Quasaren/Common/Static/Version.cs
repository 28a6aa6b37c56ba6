using System;
using System.Reflection;

namespace Quasaren.Common.Static
{
    ///<summary>The program's version, read from this assembly's version, and the platform it runs on.</summary>
    public static class Version
    {
        public static readonly System.Version QuasarenVersion = ReadVersion();

        public static int VersionNr => QuasarenVersion.Major;

        public static int SubVersionNr => QuasarenVersion.Minor;

        public static int RevisionNr => QuasarenVersion.Build;

        ///<summary>Set while the program runs in test mode: device checks that need the maker's hardware are relaxed.</summary>
        public static bool TestMode { get; set; }

        public static bool Is64bit => Environment.Is64BitProcess;

        ///<summary>32 or 64</summary>
        public static int SystemPlatform => Is64bit ? 64 : 32;

        ///<summary>Seconds a user keeps control of a PTZ camera after his last move.</summary>
        public static int PtzIdleTime { get; set; } = 30;

        public static string GetVersion()
        {
            return GetVersionFormatted(QuasarenVersion);
        }

        public static string GetVersionFormatted(System.Version version)
        {
            return version.Major + "." + version.Minor + "." + version.Build;
        }

        private static System.Version ReadVersion()
        {
            var v = typeof(Version).Assembly.GetName().Version;
            return new System.Version(v.Major, v.Minor, Math.Max(v.Build, 0));
        }
    }
}
