/*
 * Builds the empty in-memory schema for zone data: a DataSet named ZONES with seven tables, joined
 * by ZoneId and ZoneGroupId relations. ToDataSet fills a set made here. ToZonesCollection reuses
 * AddRelations on a set it is given so that parent and child lookups work. Every table wraps its
 * column definitions in BeginInit and EndInit and sets a single-column primary key through
 * SetPrimaryKey.
 */
using System;
using System.Data;
using System.Globalization;
using Telleza.Common;
using Jalterex.IO.Zones.Domain;
using Point = Jalterex.IO.Zones.Domain.Point;

namespace tavl.Zones
{
    public static partial class ZonesCollectionExtensions
    {
        public static DataSet CreateZonesDataSet()
        {
            // The invariant locale makes string comparison and sorting inside the set independent
            // of the machine's culture; each table sets the same locale.
            var dataSet = new DataSet("ZONES") { Locale = CultureInfo.InvariantCulture };
            dataSet.BeginInit();
            {
                // All seven tables are added before AddRelations, because the relations refer to
                // the tables by name.
                dataSet.Tables.Add(CreateZonesTable());
                dataSet.Tables.Add(CreateCircleZoneTable());
                dataSet.Tables.Add(CreateRectangleZoneTable());
                dataSet.Tables.Add(CreatePolygonZoneTable());
                dataSet.Tables.Add(CreateRoadZoneTable());
                dataSet.Tables.Add(CreateZoneGroupTable());
                dataSet.Tables.Add(CreateParametersTable());

                AddRelations(dataSet);
            }
            dataSet.EndInit();
            return dataSet;
        }

        /// <summary>
        /// The circle, rectangle, polygon, road and parameter tables are children of ZONE through
        /// ZoneId, and ZONE is a child of ZONEGROUP through ZoneGroupId. Only the group relation
        /// passes the extra true argument.
        /// </summary>
        private static void AddRelations(DataSet dataSet)
        {
            dataSet.AddRelation("ZONE", "CIRCLEZONE", "ZoneId");
            dataSet.AddRelation("ZONE", "SQUAREZONE", "ZoneId");
            dataSet.AddRelation("ZONE", "POLYGONZONE", "ZoneId");
            dataSet.AddRelation("ZONE", "ROADZONE", "ZoneId");
            dataSet.AddRelation("ZONE", "ZONEPARAMETER", "ZoneId");
            dataSet.AddRelation("ZONEGROUP", "ZONE", true, "ZoneGroupId");
        }

        /// <summary>
        /// ZONE has one row per zone, whatever its shape. Its auto-increment ZoneId is the key that
        /// every shape and parameter table refers back to.
        /// </summary>
        private static DataTable CreateZonesTable()
        {
            var dataTable = new DataTable("ZONE") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                // With the default seed of 0 and step of 1, the first zone row gets ZoneId 0, the
                // next 1, and so on.
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false, AutoIncrement = true });
                // Nullable, so a zone can exist outside any group; the reader uses a null value
                // here to mean ungrouped.
                dataTable.Columns.Add(new DataColumn("ZoneGroupId", typeof(int)) { AllowDBNull = true });
                dataTable.Columns.Add(new DataColumn("ClientId", typeof(int)) { AllowDBNull = false });
                // MaxLength 200 makes a longer name or comment fail when it is written into the
                // row.
                dataTable.Columns.Add(new DataColumn("Name", typeof(string)) { AllowDBNull = false, MaxLength = 200 });
                dataTable.Columns.Add(new DataColumn("Margin", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Type", typeof(short)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Enabled", typeof(bool)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Comment", typeof(string)) { AllowDBNull = false, MaxLength = 200 });
                // ToDataSet never sets GroupId, Restricted aside, or CheckVisitors, so these
                // columns accept null.
                dataTable.Columns.Add(new DataColumn("GroupId", typeof(int)) { AllowDBNull = true });
                dataTable.Columns.Add(new DataColumn("Restricted", typeof(bool)) { AllowDBNull = true });
                dataTable.Columns.Add(new DataColumn("CheckVisitors", typeof(bool)) { AllowDBNull = true });
                dataTable.Columns.Add(new DataColumn("DateCreated", typeof(DateTime)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("LastUpdated", typeof(DateTime)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Deleted", typeof(bool)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("ZoneId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// ZoneId is both the link to the zone and the primary key, so each zone has at most one
        /// circle row. That matches ParseCircle reading the first child.
        /// </summary>
        private static DataTable CreateCircleZoneTable()
        {
            var dataTable = new DataTable("CIRCLEZONE") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false });
                // The writer stores longitude in CentreX and latitude in CentreY.
                dataTable.Columns.Add(new DataColumn("CentreX", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("CentreY", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Radius", typeof(double)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("ZoneId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// Holds one row per rectangle zone, keyed by ZoneId. LeftTopX and LeftTopY hold the west
        /// and north edges, and RightBottomX and RightBottomY hold the east and south edges.
        /// </summary>
        private static DataTable CreateRectangleZoneTable()
        {
            var dataTable = new DataTable("SQUAREZONE") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("LeftTopX", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("LeftTopY", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("RightBottomX", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("RightBottomY", typeof(double)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("ZoneId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// A separate auto-increment key allows many vertex rows per zone, unlike the circle and
        /// rectangle tables. The 1-based Order column records each vertex's position.
        /// </summary>
        private static DataTable CreatePolygonZoneTable()
        {
            var dataTable = new DataTable("POLYGONZONE") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("PolygonZoneId", typeof(int)) { AllowDBNull = false, AutoIncrement = true });
                dataTable.Columns.Add(new DataColumn("Order", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("X", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Y", typeof(double)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("PolygonZoneId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// Has the same layout as POLYGONZONE but holds the points of road zones. The road's width
        /// is not stored here; it goes in ZONEPARAMETER.
        /// </summary>
        private static DataTable CreateRoadZoneTable()
        {
            var dataTable = new DataTable("ROADZONE") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("RoadZoneId", typeof(int)) { AllowDBNull = false, AutoIncrement = true });
                dataTable.Columns.Add(new DataColumn("Order", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("X", typeof(double)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Y", typeof(double)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("RoadZoneId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// Group names and comments have no length limit, unlike the zone columns, but neither may
        /// be null.
        /// </summary>
        private static DataTable CreateZoneGroupTable()
        {
            var dataTable = new DataTable("ZONEGROUP") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                // The zone table's ZoneGroupId relation points at this auto-increment key, which
                // NewRow assigns before the group's zones are written.
                dataTable.Columns.Add(new DataColumn("ZoneGroupId", typeof(int)) { AllowDBNull = false, AutoIncrement = true });
                dataTable.Columns.Add(new DataColumn("Name", typeof(string)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("ClientId", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("Comment", typeof(string)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("GroupId", typeof(int)) { AllowDBNull = true });
                dataTable.SetPrimaryKey("ZoneGroupId");
            }
            dataTable.EndInit();
            return dataTable;
        }

        /// <summary>
        /// Holds numeric values per zone, any number per zone, told apart by ParameterTypeId. The
        /// writer uses type 1 for a road radius.
        /// </summary>
        private static DataTable CreateParametersTable()
        {
            var dataTable = new DataTable("ZONEPARAMETER") { Locale = CultureInfo.InvariantCulture };
            dataTable.BeginInit();
            {
                dataTable.Columns.Add(new DataColumn("ZoneId", typeof(int)) { AllowDBNull = false });
                // Its own auto-increment key lets several parameter rows share one ZoneId.
                dataTable.Columns.Add(new DataColumn("ZoneParameterId", typeof(int)) { AllowDBNull = false, AutoIncrement = true });
                dataTable.Columns.Add(new DataColumn("ParameterTypeId", typeof(int)) { AllowDBNull = false });
                dataTable.Columns.Add(new DataColumn("NumericValue", typeof(double)) { AllowDBNull = false });
                dataTable.SetPrimaryKey("ZoneParameterId");
            }
            dataTable.EndInit();
            return dataTable;
        }
    }
}
