/*
 * Carries the data row view that an editing event refers to, set once at construction.
 */
using System;
using System.Data;

namespace tavl.DataExplorer
{
	public class DataOperationEventArgs : EventArgs
	{
		private DataRowView rowView;

		public DataRowView RowView
		{
			get
			{
				return this.rowView;
			}
		}

		public DataOperationEventArgs(DataRowView rowView)
		{
			this.rowView = rowView;
		}
	}
}
