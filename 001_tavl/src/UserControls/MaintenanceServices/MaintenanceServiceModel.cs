/*
 * Turns one maintenance service's properties into a single-row "MaintenanceService" DataSet.
 * CreateDataSetForUpdate builds on CreateDataSetForInsert, adds the id, then changes the row state
 * from Added to Modified.
 */
using System.Data;

namespace tavl.UserControls.MaintenanceServices
{
    public class MaintenanceServiceModel
    {
        public int MaintenanceServiceId { get; set; }
        public int ClientId { get; set; }
        public Telleza.Common.MaintenanceServiceType Type { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }

        public DataSet CreateDataSetForInsert()
        {
            var table = new DataTable("MaintenanceService");

            table.Columns.AddRange(new DataColumn[]
                                       {
                                           new DataColumn("MaintenanceServiceId", typeof (int)),
                                           new DataColumn("ClientId", typeof (int)),
                                           new DataColumn("Type", typeof (short)),
                                           new DataColumn("Code", typeof (string)),
                                           new DataColumn("Name", typeof (string)),
                                       });

            // MaintenanceServiceId stays DBNull here; only CreateDataSetForUpdate fills it.
            var row = table.NewRow();
            row["ClientId"] = ClientId;
            // The enum is cast to short to match the "Type" column declared above.
            row["Type"] = (short)Type;
            row["Code"] = Code;
            row["Name"] = Name;
            table.Rows.Add(row);

            return new DataSet { Tables = { table } };
        }

        public DataSet CreateDataSetForUpdate()
        {
            var dataSet = CreateDataSetForInsert();
            var row = dataSet.Tables[0].Rows[0];
            row["MaintenanceServiceId"] = MaintenanceServiceId;

            // AcceptChanges turns the Added row into Unchanged, and only then can SetModified mark
            // it Modified, since SetModified throws on a row that isn't Unchanged; swapping the
            // two calls breaks the update.
            dataSet.AcceptChanges();
            row.SetModified();

            return dataSet;
        }
    }
}
