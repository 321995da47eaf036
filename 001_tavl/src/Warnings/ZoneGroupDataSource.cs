using System;
using System.Data;
using tavl.DataExplorer;

namespace tavl.Warnings
{
    /// <summary>
    /// Data source class for managing zone groups
    /// </summary>
    public class ZoneGroupDataSource : DataSourceBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ZoneGroupDataSource()
            : base("ZoneGroup")
        {
        }

        /// <summary>
        /// Reads the data by id.
        /// </summary>
        /// <param name="id">The id.</param>
        public override void ReadDataById(int id)
        {
            // Reading a single group by id always throws.
            throw new Exception(Properties.Resources.TheMethodOrOperationIsNotImplemented);
        }

        /// <summary>
        /// Reads the date by client id.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        public override void ReadDataByClient(int clientId)
        {
            // The data set must be replaced before the base call, which works on the freshly
            // loaded tables.
            SetSourceDataSet(SessionData.Service.GetClientGeofencingZoneGroups(clientId));
            base.ReadDataByClient(clientId);
        }

        /// <summary>
        /// Creates the specified data set.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <returns></returns>
        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreateGeofencingZoneGroup(dataSet);
        }

        /// <summary>
        /// Updates the specified data set.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdateGeofencingZoneGroup(dataSet);
        }

        /// <summary>
        /// Deletes the specified data row.
        /// </summary>
        /// <param name="row">The data row.</param>
        public override void Delete(DataRow row)
        {
            // The cast to int requires ZoneGroupId to be a non-null Int32 column; a DBNull or
            // other type throws.
            SessionData.Service.DeleteGeofencingZoneGroup((int)row["ZoneGroupId"]);
        }

        /// <summary>
        /// Defaults the values needed.
        /// </summary>
        /// <param name="e">The <see cref="DataOperationEventArgs"/> instance containing the event data.</param>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            // The new id is taken from the rows already loaded in the ZoneGroup table, so the
            // table must be read before a row is added; EndEdit commits the defaults to the row.
            e.RowView["ZoneGroupId"] = GetNextId(this.SourceDataSet.Tables["ZoneGroup"], "ZoneGroupId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView.EndEdit();
        }

        /// <summary>
        /// Applies the relations.
        /// </summary>
        protected override void ApplyRelations()
        {
            // Rows.Find on ZoneGroup, as used by the zone grid to show group names, needs this
            // primary key; without it Find throws.
            SourceDataSet.Tables["ZoneGroup"].PrimaryKey = new DataColumn[] {
                SourceDataSet.Tables["ZoneGroup"].Columns["ZoneGroupId"],
            };
        }
    }
}
