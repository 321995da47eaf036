/*
 * Tests the client context's lookups over the login data set, plus an hour-rounding helper. Each
 * context test first installs a new AppDomainScopedStorage and only then reads
 * ClientContext.Default. It then sets Generic to a hand-built DataSet that holds just the tables
 * and columns the lookup under test reads. The tests cover the per-object maximum reporting
 * period, the client data source lookup after a later merge, and the tacho driver name lookup when
 * ids differ only in case.
 */
using System.Data;
using Jalterex.ScopedStorage;
using Telleza.Common;
using Xunit;

namespace Tests.TellezaCommon
{
    public class ReportingPeriodTests
    {
        [Fact]
        public void MaximumReportingPeriodIsTheObjectsOwnOrMinusOne()
        {
            // Set before ClientContext.Default is read below, so the context is taken from this
            // provider's storage.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            // The client's lookup data as the login gives it: the keyed tables and the object facts.
            var generic = new DataSet();
            // Each entry is "Table:KeyColumn": Split(':') turns "DRIVER:DriverId" into a DRIVER
            // table with one int column DriverId; these tables get no rows.
            foreach (var key in new[] { "CLIENTDATASOURCE:ClientDataSourceId", "KEYDESCRIPTION:KeyDescriptionId", "KEY:KeyId", "DRIVER:DriverId", "DATASOURCE:DataSourceId", "DataSourceInterpretation:DataSourceInterpretationId" })
                generic.Tables.Add(key.Split(':')[0]).Columns.Add(key.Split(':')[1], typeof(int));
            // DATASOURCE also gets the column that links it to CLIENTDATASOURCE.
            generic.Tables["DATASOURCE"].Columns.Add("ClientDataSourceId", typeof(int));
            DataTable info = generic.Tables.Add("ObjectInfo");
            info.Columns.Add("ObjectId", typeof(int));
            info.Columns.Add("ObjectInfoTypeId", typeof(int));
            info.Columns.Add("Value", typeof(string));
            // Object 7 has a trailer flag and a period of "30". Object 8 (below) has only the
            // flag, which covers the case with no period row. Values are stored as strings.
            info.Rows.Add(7, (int)ObjectInfoType.IsTrailer, "1");
            info.Rows.Add(7, (int)ObjectInfoType.MaximumReportingPeriod, "30");
            info.Rows.Add(8, (int)ObjectInfoType.IsTrailer, "1");
            var context = ClientContext.Default;
            context.Generic = generic;

            // Object 7's string "30" comes back as the int 30; object 8, with no
            // MaximumReportingPeriod row, gives -1.
            Assert.Equal(30, context.GetObjectMaximumReportingPeriod(1, 7));
            Assert.Equal(-1, context.GetObjectMaximumReportingPeriod(1, 8));
        }

        [Fact]
        public void ObjectDataSourceLookupSeesDataSourcesMergedAfterIt()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var generic = new DataSet();
            DataTable clientSources = generic.Tables.Add("CLIENTDATASOURCE");
            clientSources.Columns.Add("ClientDataSourceId", typeof(int));
            clientSources.Columns.Add("ClientId", typeof(int));
            clientSources.Columns.Add("Type", typeof(short));
            // Client data source 903 belongs to client 901 and has the Fuel type, stored as a
            // short to match the column.
            clientSources.Rows.Add(903, 901, (short)InputType.Fuel);
            DataTable sources = generic.Tables.Add("DATASOURCE");
            sources.Columns.Add("DataSourceId", typeof(int));
            sources.Columns.Add("ClientDataSourceId", typeof(int));
            sources.Columns.Add("ObjectId", typeof(int));
            // Data source 910 ties object 7 to client data source 903.
            sources.Rows.Add(910, 903, 7);
            var context = ClientContext.Default;
            context.Generic = generic;
            // The lookup goes Fuel and client 901 to source 903, then object 7 through DATASOURCE
            // row 910, giving 903.
            Assert.Equal(903, context.GetObjectClientDataSourceId(InputType.Fuel, 901, 7));

            // Object 8's data source comes later, as the object list's refresh merges it in.
            DataTable more = sources.Clone();
            // Clone copies the DATASOURCE table's name and columns without its rows, so the merge
            // lands in the existing table.
            more.Rows.Add(911, 903, 8);
            context.MergeToGeneric(more);
            // This passes only if the lookup reads rows that were merged after its first call.
            Assert.Equal(903, context.GetObjectClientDataSourceId(InputType.Fuel, 901, 8));
        }

        [Fact]
        public void TachographIdsDifferingInCaseGiveTheFirstDriversName()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var generic = new DataSet();
            DataTable drivers = generic.Tables.Add("DRIVER");
            drivers.Columns.Add("DriverId", typeof(int));
            drivers.Columns.Add("TachoDriverId", typeof(string));
            drivers.Columns.Add("Name", typeof(string));
            drivers.Columns.Add("iButtonId", typeof(long));
            drivers.Columns.Add("RFID", typeof(long));
            // The two tacho ids differ only in case, and the query "Lt100A" differs from both.
            // Rita, the first row, is the expected answer.
            drivers.Rows.Add(1, "lt100a", "Rita", null, null);
            drivers.Rows.Add(2, "LT100A", "Tomas", null, null);
            ClientContext.Default.Generic = generic;

            Assert.Equal("Rita", new DriversService().GetTachoDriverName("Lt100A"));
        }

        [Fact]
        public void CeilingToHoursGoesUpToTheNextHour()
        {
            // 10:59 goes up to 11:00, while a time already on the hour, 10:00, stays as it is.
            Assert.Equal(new System.DateTime(2024, 3, 5, 11, 0, 0), new System.DateTime(2024, 3, 5, 10, 59, 0).CeilToHours());
            Assert.Equal(new System.DateTime(2024, 3, 5, 10, 0, 0), new System.DateTime(2024, 3, 5, 10, 0, 0).CeilToHours());
        }
    }
}
