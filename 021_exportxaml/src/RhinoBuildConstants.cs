/*
 * Holds fixed build facts (version numbers and parts, build stamp, release and licensing flags,
 * license identifiers) as static members, and derives a per-major-version registry path from them.
 */
using System;

    internal static class RhinoBuildConstants
    {
#region version constants
        public const string VERSION_STRING = "7.38.24338.17001";
        public const string MAJOR_MINOR_VERSION_STRING = "7.38";
        public const string MAJOR_VERSION_STRING = "7";
        public const int MAJOR_VERSION = 7;
        public const int MINOR_VERSION = 38;
        public const int YEAR = 2024;
        public const int MONTH = 12;
        public const int DAY_OF_MONTH = 3;
        public const int HOUR = 17;
        public const int MINUTE = 0;
        public const bool PRE_RELEASE = false;
        public const bool USE_COMMERCIAL_LICENSE = true;
        /// <summary>
        /// Guid values cannot be const in C#, so these are static readonly and set during type
        /// initialization.
        /// </summary>
        public static readonly System.Guid LICENSE_GUID_V6_COMMERCIAL = new System.Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
        public static readonly System.Guid LICENSE_GUID_V7_COMMERCIAL = new System.Guid("59FF75C9-9C71-4EF8-A290-6B590F3FC63A");
        public static readonly System.Guid LICENSE_GUID_V6_WIP = new System.Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");
        /// <summary>
        /// These two are declared after the V7 and V6 commercial fields, so field initialization
        /// order gives them those values.
        /// </summary>
        public static readonly System.Guid LICENSE_GUID_THIS_VERSION = LICENSE_GUID_V7_COMMERCIAL;
        public static readonly System.Guid LICENSE_GUID_PREV_VERSION = LICENSE_GUID_V6_COMMERCIAL;
        public const string GoogleAnalyticsRhinoTrackingID = "UA-000000-00";
#endregion

        public static string RegistryRoot
        {
            get
            {
                // Rebuilt on each read from MAJOR_VERSION alone, so 7 yields a key ending in 7.0
                // and the minor version never appears.
                return String.Format(@"Software\TelteRa\Rhinoceros\{0}.0", MAJOR_VERSION);
            }
        }
    }
