/*
 * Declares delegates for query-data and report-generation callbacks, a report state enum, and an
 * interface that returns a report's query panel and parameters form by report id.
 */
using System.Data;

namespace Telleza.Reporting
{
    public delegate DataSet QueryDataRequiredHandler(object sender, QueryDataRequiredEventArgs e);
    public delegate void GenerateReportHandler(object sender, GenerateReportEventArgs e);

    public enum ReportState { Ready, Unprepared, Executing, Error }

    public interface IReportSource
    {
        QueryPanelBase GetQueryPanel(string reportId);
        ReportParametersBase GetParametersForm(string reportId);
    }
}
