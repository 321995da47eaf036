/*
 * Carries received column data keyed by column name, each mapping int keys to values; Columns
 * returns the dictionary passed in.
 */
using System;
using System.Collections.Generic;

namespace tavl
{
	public sealed class ColumnsDataReceivedEventArgs : EventArgs
	{
		private readonly IDictionary<string, IDictionary<int, object>> _columns;

		internal ColumnsDataReceivedEventArgs(IDictionary<string, IDictionary<int, object>> columns)
		{
			_columns = columns;
		}

		public IDictionary<string, IDictionary<int, object>> Columns
		{
			get { return _columns; }
		}
	}
}
