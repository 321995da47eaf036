/*
 * Binds the trade point items of one zone to the data explorer. Reads fetch them by zone, and
 * create, update and delete each forward to the matching SessionData.Service call. ApplyRelations
 * keys the TRADEPOINTITEM table on TradePointItemId. DefaultValuesNeeded fills new rows with an id
 * from GetNextId, the current zone and an empty name.
 */
using System;
using System.Data;
using System.Globalization;
using tavl.DataExplorer;

namespace tavl
{
    public class TradePointItemDataSource : DataSourceBase
    {
		/// <summary>
		/// Write-only; changes which zone later reads fetch and which zone new rows receive.
		/// </summary>
		public int ZoneId
		{
			set { _zoneId = value; }
		}

		private int _zoneId = -1;

		public TradePointItemDataSource(int zoneId)
			: base("TradePointItem")
		{
			_zoneId = zoneId;
		}

		/// <summary>
		/// Create new object in database and copy identity values to dataSet
		/// </summary>
		/// <param name="dataSet"></param>
		/// <returns>
		/// new object's Id
		/// </returns>
	    public override int Create(DataSet dataSet)
		{
			return SessionData.Service.AddTradePointItem(dataSet);
		}

		/// <summary>
		/// Update object from dataSet
		/// </summary>
		/// <param name="dataSet"></param>
		public override void Update(DataSet dataSet)
		{
			SessionData.Service.UpdateTradePointItem(dataSet);
		}

        /// <summary>
        /// The clientId argument is ignored; the rows come from _zoneId alone.
        /// </summary>
        public override void ReadDataByClient(int clientId)
        {
			DataSet dataSet = SessionData.Service.ReadTradePointItemsByZone(_zoneId);
			SetSourceDataSet(dataSet);
        }

		public override void Delete(DataRow row)
		{
			// Converts the row's key with the current culture and removes the item by that id on
			// the service.
			var tradePointId = Convert.ToInt32(row["TradePointItemId"], CultureInfo.CurrentCulture);
			SessionData.Service.RemoveTradePointItem(tradePointId);
		}

		protected override void ApplyRelations()
		{
			var table = SourceDataSet.Tables["TRADEPOINTITEM"];

			var primaryKeyColumn = table.Columns["TradePointItemId"];

			table.PrimaryKey = new[] { primaryKeyColumn };
		}

		public override void DefaultValuesNeeded(DataOperationEventArgs e)
		{
			e.RowView["tradePointItemId"] = GetNextId(SourceDataSet.Tables["TRADEPOINTITEM"], "TradePointItemId");
			e.RowView["zoneId"] = _zoneId;
			e.RowView["name"] = string.Empty;
			// Ending the edit commits the defaults into the new row.
			e.RowView.EndEdit();
		}
	}
}
