/*
 * Builds by hand a typed DataSet with one Result table of ResultCode, Target and Message columns.
 * The table overrides the row factory so that every row it creates is a ResultRow, whose
 * properties read and write those columns by name.
 */
using System;
using System.Data;

namespace tavl
{
    /// <summary>
    /// Outcome of sending something to several targets: one Result row per target with the
    /// result code and a message.
    /// </summary>
    public class ResultsDataSet : DataSet
    {
        public ResultsDataSet()
        {
            DataSetName = "ResultsDataSet";
            Result = new ResultDataTable();
            Tables.Add(Result);
        }

        public ResultDataTable Result { get; private set; }

        public class ResultDataTable : DataTable
        {
            public ResultDataTable()
                : base("Result")
            {
                Columns.Add("ResultCode", typeof(int));
                Columns.Add("Target", typeof(string));
                Columns.Add("Message", typeof(string));
            }

            public ResultRow NewResultRow()
            {
                // The cast holds because NewRowFromBuilder always returns a ResultRow; the row
                // joins the table only through AddResultRow.
                return (ResultRow)NewRow();
            }

            public void AddResultRow(ResultRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder must agree, because DataTable uses both to create
            /// and type its rows.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ResultRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ResultRow(builder);
            }
        }

        public class ResultRow : DataRow
        {
            internal ResultRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ResultCode
            {
                // These casts throw on DBNull, so each column must be set before it is read; a new
                // row starts with DBNull values.
                get { return (int)this["ResultCode"]; }
                set { this["ResultCode"] = value; }
            }

            public string Target
            {
                get { return (string)this["Target"]; }
                set { this["Target"] = value; }
            }

            public string Message
            {
                get { return (string)this["Message"]; }
                set { this["Message"] = value; }
            }
        }
    }
}
