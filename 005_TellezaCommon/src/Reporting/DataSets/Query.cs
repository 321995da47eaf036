using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// The parameters of a report request: one Key/Value row each, the value as its XML text.
	/// </summary>
	public class Query : DataSet
	{
		public Query()
		{
			DataSetName = "Query";
			var query = Tables.Add("Query");
			query.Columns.Add("Key", typeof(string));
			query.Columns.Add("Value", typeof(string));
		}
	}
}
