using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Reads an AT1000 configuration file (the XML of a ProfileSet) and checks that it was
    /// written for the expected schema version.
    /// </summary>
    public static class ProfileSetLoader
    {
        public static IProfileSet LoadFromFile(string fileName, Version version)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return LoadFromStream(stream, version);
            }
        }

        /// <summary>
        /// Elements that are not part of the ProfileSet are ignored. A file whose Parameters
        /// version is missing or differs from <paramref name="version"/> is refused with a
        /// VersionMismatchException.
        /// </summary>
        public static IProfileSet LoadFromStream(Stream stream, Version version)
        {
            var profileSet = new ProfileSet();
            profileSet.ReadXml(stream, XmlReadMode.IgnoreSchema);

            var fileVersion = profileSet.Parameters.Rows.Cast<DataRow>()
                .Select(x => x[profileSet.Parameters.VersionColumn] as string)
                .FirstOrDefault(x => !string.IsNullOrEmpty(x));
            Version parsed;
            if (fileVersion == null || !Version.TryParse(fileVersion, out parsed) || parsed != version)
            {
                throw new VersionMismatchException(string.Format(CultureInfo.CurrentCulture,
                    "{0} != {1}", fileVersion, version));
            }
            return profileSet;
        }
    }
}
