using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets.Geofence
{
	/// <summary>
	/// Zone visit report data; its tables come with the report data.
	/// </summary>
	public class ExtendedGeofencing : DataSet
	{
		public ExtendedGeofencing()
		{
			DataSetName = "ExtendedGeofencing";
		}
	}
}
