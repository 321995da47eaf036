/*
 * Reads the Y, X and Altitude columns of each row that the chain lets through into a GpsLocation
 * that also carries the row. Enumerating the chain uses it up.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalterex.Gps;

namespace Telleza.Common.Track
{
	public static class FilterChainExtensions
	{
		public static IEnumerable<IGpsLocation> ToGpsLocations(this IFilterChain<ITrackFilter> chain)
		{
			return from x in chain
				   select new GpsLocation(x.Field<double>("Y"), x.Field<double>("X"), x.Field<int>("Altitude"), x);
		}
	}
}
