using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telleza.Common
{
	/// <summary>
	/// Key columns.
	/// </summary>
	public sealed class KeyColumns : IEquatable<KeyColumns>
	{
		private readonly IList<object> _values;

		/// <summary>
		/// Constructor for key columns.
		/// </summary>
		/// <param name="dataRow">Data row.</param>
		/// <param name="columns">Columns.</param>
		public KeyColumns(DataRow dataRow, params string[] columns)
		{
			if (dataRow == null)
				throw new ArgumentNullException("dataRow");
			if (columns == null || columns.Length == 0)
				throw new ArgumentNullException("columns");
			// Values are read from the current row version, and a missing column throws.
			_values = columns.Select(x => dataRow[x]).ToList();
		}

		/// <summary>
		/// Determines whether the specified <see cref="KeyColumns"/> is equal to the current <see cref="KeyColumns"/>.
		/// </summary>
		/// <param name="obj">The <see cref="KeyColumns"/> to compare with the current <see cref="KeyColumns"/>.</param>
		/// <returns>
		/// Trueif the specified <see cref="KeyColumns"/> is equal to the current
		/// <see cref="KeyColumns"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Comparing with an object of another type returns false.
			return Equals(obj as KeyColumns);
		}

		/// <summary>
		/// Determines whether the specified <see cref="KeyColumns"/> is equal to the current <see cref="KeyColumns"/>.
		/// </summary>
		/// <param name="other">The <see cref="KeyColumns"/> to compare with the current <see cref="KeyColumns"/>.</param>
		/// <returns>
		/// Trueif the specified <see cref="KeyColumns"/> is equal to the current
		/// <see cref="KeyColumns"/>; otherwise, false.
		/// </returns>
		public bool Equals(KeyColumns other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Values are compared with object.Equals, so a boxed int 1 and a boxed long 1 are not
			// equal.
			return _values.SequenceEqual(other._values);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Combines the per-value hashes in order, using the factor 397 and XOR, so the same
			// values in a different order usually hash differently.
			return _values.Aggregate(0, (hash, item) => (hash * 397) ^ (item != null ? item.GetHashCode() : 0));
		}

		public static bool operator ==(KeyColumns left, KeyColumns right)
		{
			// This calls object.Equals(object, object), which handles nulls before it calls the
			// instance Equals.
			return Equals(left, right);
		}

		public static bool operator !=(KeyColumns left, KeyColumns right)
		{
			return !Equals(left, right);
		}
	}
}
