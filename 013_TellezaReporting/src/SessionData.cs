using System;

namespace Telleza.Reporting
{
    public static class SessionData
    {
        public static Version ServiceVersion { get; set; }

        public static bool IsValidServiceVersion(Version version)
        {
            return IsValidServiceVersion(version.Major, version.Minor, version.Build, version.Revision);
        }

        public static bool IsValidServiceVersion(int major, int minor, int build, int revision)
        {
            // With no service version recorded, every check fails.
            if (ServiceVersion == null)
                return false;

            if (ServiceVersion.Major != major)
                return ServiceVersion.Major > major;
            
            if (ServiceVersion.Minor != minor)
                return ServiceVersion.Minor > minor;
            
            if (ServiceVersion.Build != build)
                return ServiceVersion.Build > build;
            
            return ServiceVersion.Revision >= revision;
        }
    }
}
