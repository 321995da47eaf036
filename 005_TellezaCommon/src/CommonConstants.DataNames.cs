
/*
 * Shared string names for data set columns, tables and user-right entries, so every user of a name
 * reads it from one constant.
 */
namespace Telleza.Common
{
	#region CommonConstants
	public static partial class CommonConstants
	{

		public const string NameForInputType = "ClientDataSourceType";

		public const string ObjectTrailerNumberColumnName = "ObjectTrailerNumber";

		public const string AlarmInfoColumnName = "AlarmInfo";
		public const string AlarmStatusColumnName = "AlarmStatus";
		/// <summary>
		/// The table name and the column name both use "AlarmInfo", so this text alone does not
		/// tell which one is meant.
		/// </summary>
		public const string AlarmInfoTableName = "AlarmInfo";

		public static class Track
		{
			public const string CameraImageColumnName = "_$$CameraImage_Column";
			public const string TrailerObjectColumnName = "Trailer_TrailerObjectId";
		}

		public static class UserRights
		{
			public const string UserFeatures = "UserFeatures";
			public const string UserExtraFeaturs = "UserExtraFeatures";
		}
	}
	#endregion
}
