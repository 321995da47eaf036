using System.Collections.Generic;

namespace tavl
{
	/// <summary>
	/// Orders column configurations by their position.
	/// </summary>
	public class ColumnConfigComparer : IComparer<IColumnConfig>
	{
		public int Compare(IColumnConfig x, IColumnConfig y)
		{
			return x.Index.CompareTo(y.Index);
		}
	}
}
