/*
 * Internal contract for per-client state. It covers the client's feature lists, a Generic DataSet
 * that tables or sets can be merged into with a GenericChanged event, master-group feature tables
 * and limits, and lookups of client and object data sources by InputType.
 */
using System.Data;

namespace Telleza.Common
{
	internal interface IClientContext
	{
		string ClientName { get; set; }
		int[] ExtraFeatures { get; set; }
		int[] Features { get; set; }
		DataSet Generic { get; set; }
		event System.EventHandler GenericChanged;
		/// <summary>
		/// Each data source lookup comes in three forms: id, name and the whole DataRow. The object
		/// variants add objectId to the client scope.
		/// </summary>
		int GetClientDataSourceId(InputType inputType, int clientId);
		string GetClientDataSourceName(InputType inputType, int clientId);
		DataRow GetClientDataSourceRow(InputType inputType, int clientId);
		bool? GetExtraFeatureForMasterGroup(ExtraFeature extraFeature);
		int GetObjectClientDataSourceId(InputType inputType, int clientId, int objectId);
		string GetObjectClientDataSourceName(InputType inputType, int clientId, int objectId);
		DataRow GetObjectClientDataSourceRow(InputType inputType, int clientId, int objectId);
		bool HasExtraFeature(ExtraFeature extraFeature);
		bool HasFeature(int feature);
		DataTable MasterGroupExtraFeatures { get; set; }
		DataTable MasterGroupFeatures { get; set; }
		void MergeToGeneric(DataTable dataTable);
		void MergeToGeneric(DataSet dataSet);
		bool TryGetIsExtraFeatureLimitedInMasterGroup(ExtraFeature extraFeature, out bool value);
		bool TryGetIsFeatureLimitedInMasterGroup(int feature, out bool value);
		User User { get; set; }
	}
}
