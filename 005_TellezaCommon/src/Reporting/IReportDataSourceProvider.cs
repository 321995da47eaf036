using System.Collections.Generic;

namespace Telleza.Common.Reporting {
	/// <summary>
	/// Represents an interface for a single tavl report data source provider.
	/// </summary>
	public interface IReportDataSourceProvider {
		/// <summary>
		/// Gets the list of accessible report data sources.
		/// </summary>
		/// <returns>List of accessible report data sources.</returns>
		Dictionary<string, IReportDataSource> GetAccessibleReportDataSources();

		/// <summary>
		/// Gets the report data source by report id.
		/// </summary>
		/// <param name="reportId">Report id.</param>
		/// <returns>Report data source.</returns>
		IReportDataSource GetReportDataSource(string reportId);
	}
}
