/*
 * Event data pairing a report id with a DataSet query. Both can be given to the constructor or set
 * later through the properties, and neither is checked for null.
 */
using System;
using System.Data;

namespace Telleza.Reporting
{
  public class GenerateReportEventArgs : EventArgs
  {
    private DataSet query;
    private string reportId;

    public GenerateReportEventArgs() : base() { }
    public GenerateReportEventArgs(string reportId, DataSet query)
      : this() {
      this.reportId = reportId;
      this.query = query;
    }

    public DataSet Query {
      get { return query; }
      set { query = value; }
    }

    public string ReportId {
      get { return reportId; }
      set { reportId = value; }
    }
  }
}
