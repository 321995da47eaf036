namespace Telleza.Common
{
	/// <summary>
	/// Values stored for the FM53 global record settings (see FM53.GlobalRecordPanel).
	/// </summary>
	public static class FM53Enumerators
	{
		public enum RecordSortMode
		{
			FromNewest = 0,
			FromOldest = 1
		}

		public enum DismissTsMode
		{
			Disable = 0,
			Enable = 1
		}
	}
}
