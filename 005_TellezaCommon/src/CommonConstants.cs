/*
 * String keys for the search and place-pushpin texts, grouped under CommonConstants; each value
 * here is spelled exactly as its identifier.
 */
namespace Telleza.Common
{
	public static partial class CommonConstants
	{
		#region Search
		/// <summary>
		/// These are plain strings, so any code that compares or looks them up depends on the exact
		/// text, spelling included. Renaming an identifier is harmless, but editing a value changes
		/// the key.
		/// </summary>
		public static class SearchResources
		{
            public const string ShowCurrentPointInfo = "ShowCurrentPointInfo";
            public const string SearchCleareButtonTitle = "SearchCleareButtonTitle";
			public const string SearchFindButtonCaption = "SearchFindButtonCaption";
			public const string SearchFindButtonTitle = "SearchFindButtonTitle";
			public const string PlacePushpinLabelAddress = "PlacePushpinLabelAddress";
			public const string PlacePushpinLabelCountryCode = "PlacePushpinLabelCountryCode";
			public const string PlacePushpinLabelAccuracy = "PlacePushpinLabelAccuracy";
			public const string PlacePushpinLabelCoordinatesSaved = "PlacePushpinLabelCoordinatesSaved";
			public const string MessageZoneCreatedSuccessfuly = "MessageZoneCreatedSuccessfuly";
            public const string MessageZoneCreationFail = "MessageZoneCreationFail";
            public const string SaveMyPlaceTitle = "SaveMyPlaceTitle";
			public const string AppendToRouteTitle = "AppendToRouteTitle";
			public const string AddrCoords = "AddrCoords";
			public const string PlacePushpinLabelButtonCreateZoneName = "PlacePushpinLabelButtonCreateZoneName";
			public const string PlacePushpinLabelButtonCreateZoneTitle = "PlacePushpinLabelButtonCreateZoneTitle";
			public const string PlacePushpinLabelRadiusTextBoxTitle = "PlacePushpinLabelRadiusTextBoxTitle";
		}
		#endregion
	}
}
