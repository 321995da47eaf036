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
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            // The client's lookup data as the login gives it: the keyed tables and the object facts.
            var generic = new DataSet();
            foreach (var key in new[] { "CLIENTDATASOURCE:ClientDataSourceId", "KEYDESCRIPTION:KeyDescriptionId", "KEY:KeyId", "DRIVER:DriverId", "DATASOURCE:DataSourceId", "DataSourceInterpretation:DataSourceInterpretationId" })
                generic.Tables.Add(key.Split(':')[0]).Columns.Add(key.Split(':')[1], typeof(int));
            generic.Tables["DATASOURCE"].Columns.Add("ClientDataSourceId", typeof(int));
            DataTable info = generic.Tables.Add("ObjectInfo");
            info.Columns.Add("ObjectId", typeof(int));
            info.Columns.Add("ObjectInfoTypeId", typeof(int));
            info.Columns.Add("Value", typeof(string));
            info.Rows.Add(7, (int)ObjectInfoType.IsTrailer, "1");
            info.Rows.Add(7, (int)ObjectInfoType.MaximumReportingPeriod, "30");
            info.Rows.Add(8, (int)ObjectInfoType.IsTrailer, "1");
            var context = ClientContext.Default;
            context.Generic = generic;

            Assert.Equal(30, context.GetObjectMaximumReportingPeriod(1, 7));
            Assert.Equal(-1, context.GetObjectMaximumReportingPeriod(1, 8));
        }
    }
}
