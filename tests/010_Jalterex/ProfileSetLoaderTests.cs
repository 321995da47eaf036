/*
 * Checks the profile-set loader. A small XML document is turned into typed data tables, and a file
 * whose Parameters/Version differs from the expected version is refused. The helper builds the
 * document in memory, so each test only varies the version text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Jalterex;
using Jalterex.ModuleConfiguration;
using Jalterex.ModuleConfiguration.AT1000;
using Jalterex.Utils;
using Xunit;

namespace Tests.Jalterex
{
    public class ProfileSetLoaderTests
    {
        private static Stream File(string version)
        {
            // UTF-8 bytes of a single-profile set holding one Gprs row and one ProfileData row
            // with Id 2.
            return new MemoryStream(Encoding.UTF8.GetBytes(
                "<ProfileSet><Parameters><Version>" + version + "</Version></Parameters>" +
                "<Gprs><Apn>internet</Apn><Port>7001</Port></Gprs>" +
                "<ProfileData><Id>2</Id><SendPeriod>60</SendPeriod></ProfileData></ProfileSet>"));
        }

        [Fact]
        public void ConfigurationFileIsReadIntoTaggedTables()
        {
            var profile = ProfileSetLoader.LoadFromStream(File("2.0.2.9"), new Version(2, 0, 2, 9));

            Assert.Equal(1, profile.Gprs.Count);
            Assert.Equal("internet", ((System.Data.DataTable)profile.Gprs).Rows[0][profile.Gprs.ApnColumn]);
            Assert.Equal(2, ((ProfileSet.ProfileDataRow)((System.Data.DataTable)profile.ProfileData).Rows[0]).Id);
            // The importer finds the parameter ids through the table's tagged interface.
            var tagged = AttributeUtils.GetCustomAttributeTypes<ConfigurationParametersAttribute>(profile.Gprs.GetType(), true);
            // Exactly one interface carrying the parameters attribute is expected; Single fails if
            // the table type gains a second one.
            Assert.Equal(typeof(IGprsDataTable), tagged.Single().Key);
        }

        [Fact]
        public void FileOfAnotherSchemaVersionIsRefused()
        {
            Assert.Throws<VersionMismatchException>(() => ProfileSetLoader.LoadFromStream(File("2.0.1.0"), new Version(2, 0, 2, 9)));
        }
    }
}
