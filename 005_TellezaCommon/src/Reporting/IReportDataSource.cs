using System;
using System.Collections.Generic;
using System.Data;

namespace Telleza.Common.Reporting {
	/// <summary>
	/// Representing an interface for tavl report data source.
	/// </summary>
	public interface IReportDataSource {
		#region Properties

		/// <summary>
		/// Gets and sets report id.
		/// </summary>
		string ReportId { get; set; }

		/// <summary>
		/// Gets true, if this report is accessible.
		/// </summary>
		bool Accessible { get; }

		/// <summary>
		/// Gets the list of report ids that are associated to this report.
		/// </summary>
		List<string> RelatedReports { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Gets tavl report data source query data.
		/// </summary>
		/// <param name="clientId">Client id. Used to query data for the client and specific client parameters.</param>
		/// <returns>Report query result set.</returns>
		DataSet GetReportQueryData(Int32 clientId);

		/// <summary>
		/// Gets tavl report data source data.
		/// </summary>
		/// <param name="clientId">Client id. Used to query data for the specific client.</param>
		/// <param name="query">Query data.</param>
		/// <param name="parameters">Query parameters.</param>
		/// <returns>Report data.</returns>
		DataSet GetReportData(Int32 clientId, DataSet query, Dictionary<string, IParameter> parameters);

		/// <summary>
		/// Reads query parameters for the specific client.
		/// </summary>
		/// <param name="clientId">Client id. Used to query data for the specific client.</param>
		/// <returns>Dictionary of query parameters.</returns>
		Dictionary<string, IParameter> ReadParameters(Int32 clientId);
		#endregion


		/// <summary>
		/// Gets tavl report data source query parameters
		/// </summary>
		Dictionary<string, IParameter> QueryParameters { get; }
	}
}
