/*
 * Keeps a row only when its Speed is non-null and not 255, the no-fix value. Each row is judged
 * alone: the previous row and isLast are ignored, and Initialize and Dispose do nothing.
 */
using System;
using System.Data;

namespace Telleza.Common.Track
{
	public sealed class NoGpsFixTrackFilter : ITrackFilter
	{
		public const int NoGpsFixSpeed = 255;

		void ITrackFilter.Initialize(DataTable dataTable)
		{
			// Do nothing
		}

		public bool Filter(DataRow dataRow0, DataRow dataRow1, bool isLast)
		{
			int? speed = dataRow1.Field<int?>("Speed");
			return speed != null && speed != NoGpsFixSpeed;
		}

		void IDisposable.Dispose()
		{
			// Do nothing
		}
	}
}
