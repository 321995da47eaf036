/*
 * Builds filter chains over track rows, from a DataTable or from any sequence of rows. The default
 * chain first drops no-fix rows and then applies TrackFilter with optimization on, using the given
 * config.
 */
using System.Collections.Generic;
using System.Data;

namespace Telleza.Common.Track
{
	public static class Track
	{
		public static IFilterChain<ITrackFilter> CreateFilterChain(DataTable dataTable)
		{
			return CreateFilterChain(dataTable.AsEnumerable());
		}

		public static IFilterChain<ITrackFilter> CreateFilterChain(IEnumerable<DataRow> dataRows)
		{
			return new TrackFilterChain(dataRows);
		}

		public static IFilterChain<ITrackFilter> CreateDefaultFilterChain(DataTable dataTable, AppConfig config)
		{
			return CreateDefaultFilterChain(dataTable.AsEnumerable(), config);
		}

		public static IFilterChain<ITrackFilter> CreateDefaultFilterChain(IEnumerable<DataRow> dataRows, AppConfig config)
		{
			// The order matters: TrackFilter only sees rows that have a fix, so its previous-row
			// distance and speed checks use real positions.
			return CreateFilterChain(dataRows)
				.Using<NoGpsFixTrackFilter>()
				.Using(new TrackFilter(optimize: true, config: config));
		}
	}
}
