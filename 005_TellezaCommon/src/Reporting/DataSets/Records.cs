using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Report data of the records of the objects in the period (Object, Message, Data,
	/// DataSource); its tables come with the report data.
	/// </summary>
	public class Records : DataSet
	{
		public Records()
		{
			DataSetName = "Records";
		}
	}
}
