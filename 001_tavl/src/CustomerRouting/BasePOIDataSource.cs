/*
 * Binds the POI table of a data set to a map: rows with X and Y coordinates become flag pushpins
 * whose balloon lists the row's non-blank contact, location, status, segment and comment fields.
 * The instance methods show the current point, a point by id or a list of ids, and record each
 * drawn pushpin in a PointId-keyed dictionary so it can be cleared singly or all together. New
 * rows get the next free PointId plus default status, segment and comment values. Editing the
 * current row's location writes longitude to X and latitude to Y.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using tavl.DataExplorer;
using tavl.Mapping;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// Provides functionality for working with <c>POI</c> data in <c>CustomerRouting.POI</c> set.
    /// </summary>
    public abstract class BasePOIDataSource : DataSourceBase
    {
        /// <summary>
        /// Maps a PointId to the value passed to ClearPushpin to remove that point's pushpin; only
        /// the instance ShowOnMap overloads add entries and only ClearFromMap removes them.
        /// </summary>
        private Dictionary<int, int> _points2pushpin = new Dictionary<int, int>();

        /// <summary>
        /// Initializes <c>BasePOIDataSource</c> object.
        /// </summary>
        protected BasePOIDataSource() : base("POI") { }

        /// <summary>
        /// Updates current customer location.
        /// </summary>
        /// <param name="latitude">Latitude of the location.</param>
        /// <param name="longitude">Longitude of the location.</param>
        public virtual void UpdateCurrentCustomerLocation(double latitude, double longitude)
        {
            // With no current row nothing changes; EndEdit commits the new coordinates to the
            // underlying POI row.
            var rowView = BindingSource.Current as DataRowView;
            if (rowView != null)
            {
                rowView["X"] = longitude;
                rowView["Y"] = latitude;
                BindingSource.EndEdit();
            }
        }

        #region Base members
        /// <summary>
        /// Applies relations to the underlying data structure.
        /// </summary>
        protected override void ApplyRelations()
        {
            var pointsTable = SourceDataSet.Tables["POI"];
            var pointsIdColumn = pointsTable.Columns["PointId"];
            // Making PointId the primary key is what lets Rows.Find in ShowOnMap(int, bool) look a
            // point up by id, since Find throws on a table without a primary key.
            pointsTable.PrimaryKey = new[] { pointsIdColumn };
        }
        /// <summary>Called when default values for new data row need to be provided.</summary>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            // GetNextId sorts by PointId descending and adds one to the top value, so ids 3 and 7
            // give 8 and an empty table gives 1.
            e.RowView["PointId"] = GetNextId(SourceDataSet.Tables["POI"], "PointId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView["StatusId"] = 0;
            e.RowView["SegmentId"] = 0;
            e.RowView["Comment"] = String.Empty;
            e.RowView.EndEdit();
        }
        #endregion

        public async Task<Pushpin> ShowOnMap(bool center)
        {

            // Expects the binding source to have a current row whose PointId holds an int.
            var rowView = BindingSource.Current as DataRowView;
            var pointId = (int)rowView["PointId"];
            ClearFromMap(pointId);
            var pushpin = await ShowOnMap(rowView.Row, center);
            // CreatePushpin returns null for a row without coordinates, so nothing is recorded for
            // such a point.
            if (pushpin != null)
                _points2pushpin[pointId] = (int)pushpin.Tag;
            return pushpin;
        }

        public async Task<Pushpin> ShowOnMap(int pointId, bool center)
        {
            ClearFromMap(pointId);
            // Find returns null for an id not in the table, which CreatePushpin turns into a null
            // pushpin, so nothing is drawn or recorded.
            var point = SourceDataSet.Tables["POI"].Rows.Find(pointId);
            var pushpin = await ShowOnMap(point, center);
            if (pushpin != null)
                _points2pushpin[pointId] = (int)pushpin.Tag;
            return pushpin;
        }

        public async Task ShowOnMap(IEnumerable<int> pointIds, bool zoom)
        {
            // Holds only the locations of pins actually drawn, so points without coordinates don't
            // widen the zoom bounds; each pin is shown without centering.
            var route = new List<IGpsLocation>();
            foreach (var pointId in pointIds)
            {
                var pushpin = await ShowOnMap(pointId, false);
                if (pushpin != null)
                    route.Add(pushpin.Location);
            }

            if (zoom)
            {
                // When GetBounds gives null, no zoom happens.
                var bounds = GpsBounds.GetBounds(route);
                if (bounds != null)
                {
                    var mapsManager = MapsManager.Default;
                    mapsManager.ZoomTo(bounds.NorthWest, bounds.SouthEast);
                }
            }
        }

        public async Task ClearFromMap(int pointId)
        {
            // Ids never drawn, or already cleared, are ignored.
            if (!_points2pushpin.ContainsKey(pointId))
            {
                return;
            }
            await MapsManager.Default.ClearPushpin(_points2pushpin[pointId]);
            _points2pushpin.Remove(pointId);
        }

        public void ClearAllFromMap()
        {
            // The keys are copied to an array first because ClearFromMap removes dictionary
            // entries, and changing a dictionary while enumerating its live key collection throws
            // InvalidOperationException.
            var keys = _points2pushpin.Keys;
            int[] pointIds = new int[keys.Count];
            keys.CopyTo(pointIds, 0);
            foreach (var pointId in pointIds)
            {
                ClearFromMap(pointId);
            }
        }

        /// <summary>
        /// Draws any row without recording it, so pins drawn only through this method are not
        /// removed by ClearFromMap or ClearAllFromMap.
        /// </summary>
        public static async Task<Pushpin> ShowOnMap(DataRow point, bool center) 
        {
            var pushpin = CreatePushpin(point);
            if (pushpin != null)
                await MapsManager.Default.AddPushpinAsync(pushpin, center);
            return pushpin;
        }

        #region Utility
        private static Pushpin CreatePushpin(DataRow point)
        {
            // A null row, a missing X or Y column, or a null coordinate means the point can't be
            // placed, so no pushpin is built.
            if (point == null || !point.Table.Columns.Contains("X") || !point.Table.Columns.Contains("Y") ||
                point["X"] is DBNull || point["Y"] is DBNull)
            {
                return null;
            }
            var pushpin = new Pushpin();
            pushpin.Tag = point;
            if (point.Table.Columns.Contains("Name") && point["Name"] != DBNull.Value)
            {
                pushpin.Title = (string) point["Name"];
            }
            else
            {
                pushpin.Title = String.Empty;
            }

            // Labels come from the POIExplorer resources; each text field below becomes a "label:
            // value" line only when its column exists and its trimmed value is not empty.
            ResourceManager resourceManager = new ResourceManager(typeof(POIExplorer));
            var detailPreffix = new StringBuilder();
            if ((point.Table.Columns.Contains("CustomerNo")) &&
                (point["CustomerNo"] != DBNull.Value) &&
                (((String)point["CustomerNo"]).Trim().Length > 0))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("customerNoLabel.Text"), ((String)point["CustomerNo"]).Trim(), Environment.NewLine);
            }
            if ((point.Table.Columns.Contains("ContactNumber")) &&
                (point["ContactNumber"] != DBNull.Value) &&
                (((String)point["ContactNumber"]).Trim().Length > 0))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("contactNumberLabel.Text"), ((String)point["ContactNumber"]).Trim(), Environment.NewLine);
            }
            if ((point.Table.Columns.Contains("ContactPerson")) &&
                (point["ContactPerson"] != DBNull.Value) &&
                (((String)point["ContactPerson"]).Trim().Length > 0))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("contactPersonLabel.Text"), ((String)point["ContactPerson"]).Trim(), Environment.NewLine);
            }
            if ((point.Table.Columns.Contains("Depot")) &&
                (point["Depot"] != DBNull.Value) &&
                (((String)point["Depot"]).Trim().Length > 0))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("depotLabel.Text"), ((String)point["Depot"]).Trim(), Environment.NewLine);
            }
            if ((point.Table.Columns.Contains("City")) &&
                (point["City"] != DBNull.Value) &&
                (((String)point["City"]).Trim().Length > 0))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("cityLabel.Text"), ((String)point["City"]).Trim(), Environment.NewLine);
            }
            // Status and segment are added whenever their columns exist, showing the enum name for
            // the stored number.
            if (point.Table.Columns.Contains("StatusId"))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("statusIdLabel.Text"), EnumBindingList<CustomerStatus>.GetName((CustomerStatus)point["StatusId"]), Environment.NewLine);
            }
            if (point.Table.Columns.Contains("SegmentId"))
            {
                detailPreffix.AppendFormat("{0}: {1}{2}", resourceManager.GetString("segmentLabel.Text"), EnumBindingList<CustomerSegment>.GetName((CustomerSegment)point["SegmentId"]), Environment.NewLine);
            }
            if ((point.Table.Columns.Contains("Comment")) &&
                (point["Comment"] != DBNull.Value) &&
                (((String)point["Comment"]).Trim().Length > 0))
            {
                // The format also starts with a newline, so the comment is set off by a blank line
                // from the fields above it.
                detailPreffix.AppendFormat("{2}{0}: {1}{2}", resourceManager.GetString("commentLabel.Text"), ((String)point["Comment"]).Trim(), Environment.NewLine);
            }

            pushpin.Details = detailPreffix.ToString();
            // Y is passed first and X second, matching UpdateCurrentCustomerLocation, which stores
            // latitude in Y and longitude in X.
            pushpin.Location = new GpsLocation((double)point["Y"], (double)point["X"]);
            pushpin.Symbol = Symbol.FlagSmall;
            pushpin.Size = SymbolSize.Medium;
            pushpin.BalloonState = BalloonState.Show;
            pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
            return pushpin;
        }
        #endregion
    }
}
