using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Stops report data; its tables come with the report data.
	/// </summary>
	public class Stops : DataSet
	{
		public Stops()
		{
			DataSetName = "Stops";
		}
	}
}
