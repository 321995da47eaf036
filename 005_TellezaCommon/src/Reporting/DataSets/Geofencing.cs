using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Geofencing report data: the objects, the zones and the crossings of the zones.
	/// </summary>
	public class Geofencing : DataSet
	{
		public Geofencing()
		{
			DataSetName = "Geofencing";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			var zone = Tables.Add("Zone");
			zone.Columns.Add("ZoneId", typeof(int));
			zone.Columns.Add("Name", typeof(string));
			var geofenceCrossing = Tables.Add("GeofenceCrossing");
			geofenceCrossing.Columns.Add("ObjectId", typeof(int));
		}
	}
}
