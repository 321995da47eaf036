using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Tank filling report data: the fillings and pourings of the object, each with its time.
	/// </summary>
	public class TankFilling : DataSet
	{
		public TankFilling()
		{
			DataSetName = "TankFilling";
			var tankFilling = Tables.Add("TankFilling");
			tankFilling.Columns.Add("DateTime", typeof(DateTime));
			tankFilling.Columns.Add("Filling", typeof(double));
			tankFilling.Columns.Add("Pouring", typeof(double));
		}
	}
}
