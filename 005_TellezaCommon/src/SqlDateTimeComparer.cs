/*
 * Treats two DateTime values as equal when both round to the same SQL Server datetime value, so
 * times less than one 1/300-second step apart can match.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace Telleza.Common
{
	public sealed class SqlDateTimeComparer : IEqualityComparer<DateTime>
	{
		public static readonly IEqualityComparer<DateTime> Instance = new SqlDateTimeComparer();

		public bool Equals(DateTime x, DateTime y)
		{
			var sx = new SqlDateTime(x);
			var sy = new SqlDateTime(y);

			return (sx.Value == sy.Value);
		}

		/// <summary>
		/// Hashes the rounded value so that values Equals calls equal also get equal hash codes.
		/// </summary>
		public int GetHashCode(DateTime obj)
		{
			var sx = new SqlDateTime(obj);

			return sx.Value.GetHashCode();
		}
	}
}
