namespace tavl
{
	/// <summary>
	/// A grid column as the column editor orders and names it.
	/// </summary>
	public interface IColumnConfig
	{
		int Index { get; set; }

		string Name { get; }

		string DisplayName { get; }
	}
}
