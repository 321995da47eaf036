namespace Telleza.Common.Track {
	using System;
	using System.Data;

	/// <summary>
	/// Track messages filter.
	/// </summary>
	public interface ITrackFilter: IDisposable {
		/// <summary>
		/// Initializes track filter in the data table.
		/// </summary>
		/// <param name="dataTable">Track data table.</param>
		void Initialize(DataTable dataTable);

		/// <summary>
		/// Determine whether this message should be processed/skipped.
		/// </summary>
		/// <param name="dataRow0">Current row.</param>
		/// <param name="dataRow1">Next row.</param>
		/// <param name="isLast">Determine whether this is last message of the track.</param>
		/// <returns>Status.</returns>
		bool Filter(DataRow dataRow0, DataRow dataRow1, bool isLast);
	}
}
