/*
 * Holds one deduction point and packs it into a one-table "DeductionPoint" DataSet, ready either
 * for insert or for update. The insert form leaves DeductionPointId null and the row in the Added
 * state. The update form sets the id and marks the row Modified.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Telleza.Common;

namespace tavl.UserControls.DeductionPoints
{
    public class DeductionPoint
    {
        public int ObjectId { get; set; }
        public int DeductionPointId { get; set; }
        public DeductionPointType Type { get; set; }
        public DateTime Date { get; set; }
        public double Value { get; set; }

        public DataSet CreateDataSetForInsert()
        {
            var table = new DataTable("DeductionPoint");
            table.Columns.AddRange(new[] 
            {
                new DataColumn("DeductionPointId", typeof(int)),
                new DataColumn("ObjectId", typeof(int)),
                new DataColumn("Type", typeof(byte)),
                new DataColumn("Date", typeof(DateTime)),
                new DataColumn("Value", typeof(double))
            });

            var row = table.NewRow();
            row["ObjectId"] = ObjectId;
            // The enum is stored as a byte, so its values must fit in 0–255.
            row["Type"] = (byte)Type;
            row["Date"] = Date;
            row["Value"] = Value;

            table.Rows.Add(row);
            return new DataSet { Tables = { table } };
        }

        public DataSet CreateDataSetForUpdate() 
        {
            var retValue = CreateDataSetForInsert();
            var row = retValue.Tables[0].Rows[0];
            row["DeductionPointId"] = DeductionPointId;

            // AcceptChanges makes the row Unchanged; SetModified then turns it into a Modified row
            // rather than an Added one.
            retValue.AcceptChanges();
            row.SetModified();
            return retValue;
        }
    }
}
