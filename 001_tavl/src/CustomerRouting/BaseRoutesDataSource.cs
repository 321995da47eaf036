using System.Collections.Generic;
using System.Data;
using tavl.DataExplorer;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// Provides functionality for working with <c>POIRoute</c> data in <c>CustomerRouting.POIRoute</c> set.
    /// </summary>
    public abstract class BaseRoutesDataSource : DataSourceBase
    {
        /// <summary>
        /// Initializes <c>BaseRoutesDataSource</c> object.
        /// </summary>
        protected BaseRoutesDataSource()
            : base("POIRoute")
        {
        }

        #region Base members
        /// <summary>
        /// Applies relations to the underlying data structure.
        /// </summary>
        protected override void ApplyRelations()
        {
            // DataTable name lookups ignore case when only one table matches, so this finds the
            // POIRoute table.
            var pointsTable = SourceDataSet.Tables["POIROUTE"];
            var pointsIdColumn = pointsTable.Columns["PointRouteId"];
            pointsTable.PrimaryKey = new[] { pointsIdColumn };
        }

        /// <summary>Called when default values for new data row need to be provided.</summary>
        /// <param name="e">The event data.</param>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            e.RowView["PointRouteId"] = GetNextId(SourceDataSet.Tables["POIROUTE"], "PointRouteId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            // The default color is written as three semicolon-separated components, here white.
            e.RowView["Color"] = "255;255;255";
            e.RowView.EndEdit();
        }
        #endregion

        public void ShowOnMap(IEnumerable<IGpsLocation> route, System.Drawing.Color routeColor, IEnumerable<DataRow> points) {
        }

        internal void ClearRoutes() {
        }

        internal int[] OptimaziRouteWaypoint(IGpsLocation[] iGpsLocations) {
            // An empty array is always returned; callers get no waypoint order from this method.
            return new int[] { };
        }
    }
}
