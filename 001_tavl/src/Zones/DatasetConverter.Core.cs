/*
 * Converts zone data in both directions between a relational DataSet and the ZonesCollection
 * domain model. Reading adds the relations to the incoming set, turns each zone row into a
 * shape-specific zone by its Type code, and files it either as a loose zone or under a group found
 * by name. Writing starts from the empty schema built by CreateZonesDataSet. It adds loose zones
 * first and then each group row followed by its zones. Each zone row is followed by its shape
 * rows, which are linked to it through SetParentRow so that they take its ZoneId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telleza.Common;
using Jalterex.IO.Zones.Domain;

namespace tavl.Zones
{
    public static partial class ZonesCollectionExtensions
    {
        /// <summary>
        /// Throws ArgumentNullException on a null set; otherwise each row of the zone table yields
        /// exactly one zone in the result.
        /// </summary>
        public static ZonesCollection ToZonesCollection(this DataSet zonesDataSet)
        {
            if (zonesDataSet == null) { throw new ArgumentNullException("zonesDataSet"); }
            // The GetParentRow and GetChildRows lookups below use relations named ZONEGROUP_ZONE,
            // ZONE_CIRCLEZONE and so on, so the relations must be in place before any row is
            // parsed.
            AddRelations(zonesDataSet);
            var collection = new ZonesCollection();
            foreach (DataRow row in zonesDataSet.Tables["Zone"].Rows)
            {
                Zone zone = Parse(row);
                // A null ZoneGroupId is a DBNull, whose ToString is empty, so a zone with no group
                // id lands in the top-level Zones list.
                bool zoneIsInGroup = !string.IsNullOrEmpty(row["ZoneGroupId"].ToString());
                if (zoneIsInGroup)
                {
                    DataRow groupRow = row.GetParentRow("ZONEGROUP_ZONE");
                    string zoneName = groupRow["Name"].ToString();
                    // Groups are matched by name, so two group rows with the same name merge into
                    // one group that keeps the first row's Comment.
                    ZoneGroup existingGroup = collection.Groups.FirstOrDefault(x => x.Name == zoneName);
                    if (existingGroup != null)
                    {
                        existingGroup.Zones.Add(zone);
                    }
                    else
                    {
                        var group = new ZoneGroup
                        {
                            Name = groupRow["Name"].ToString(),
                            Comment = groupRow["Comment"].ToString(),
                        };
                        group.Zones.Add(zone);
                        collection.Groups.Add(group);
                    }
                }
                else
                {
                    collection.Zones.Add(zone);
                }
            }

            return collection;
        }

        private static Zone Parse(DataRow row)
        {
            // Type is read as text and then parsed, so a non-numeric value throws FormatException,
            // while a number outside the four known kinds reaches the default branch.
            var type = (ZoneType)int.Parse(row["Type"].ToString());
            Zone zone;
            switch (type)
            {
                case ZoneType.Circle:
                    zone = ParseCircle(row);
                    break;
                case ZoneType.Rectangle:
                    zone = ParseRectangle(row);
                    break;
                case ZoneType.Polygon:
                    zone = ParsePolygon(row);
                    break;
                case ZoneType.Road:
                    zone = ParseRoad(row);
                    break;
                default:
                    throw new ArgumentException("The input is not valid.", "input");
            }

            // Name, Comment and Margin are shared by every kind, so they are filled after the
            // shape-specific parser has created the object.
            SetCommon(zone, row);
            return zone;
        }

        /// <summary>
        /// A road's radius is not stored on the location rows. It comes from the first
        /// ZONEPARAMETER child, whatever its ParameterTypeId, and First throws if the zone has no
        /// parameter row.
        /// </summary>
        private static RoadZone ParseRoad(DataRow row)
        {
            DataRow[] locationRows = row.GetChildRows("ZONE_ROADZONE");
            DataRow parameterRow = row.GetChildRows("ZONE_ZONEPARAMETER").First();
            var zone = new RoadZone { Radius = double.Parse(parameterRow["NumericValue"].ToString()) };
            // Points are added in the order GetChildRows returns them; the Order column is not
            // read. X maps to Longitude and Y to Latitude, as in the writer.
            foreach (DataRow locationRow in locationRows)
            {
                zone.Locations.Add(new Point
                {
                    Longitude = double.Parse(locationRow["X"].ToString()),
                    Latitude = double.Parse(locationRow["Y"].ToString()),
                });
            }
            return zone;
        }

        private static PolygonZone ParsePolygon(DataRow row)
        {
            DataRow[] locationRows = row.GetChildRows("ZONE_POLYGONZONE");
            var zone = new PolygonZone();
            foreach (DataRow locationRow in locationRows)
            {
                zone.Locations.Add(new Point
                {
                    Latitude = double.Parse(locationRow["Y"].ToString()),
                    Longitude = double.Parse(locationRow["X"].ToString()),
                });
            }
            return zone;
        }

        /// <summary>
        /// The single SQUAREZONE child holds two corners. The top-left X and Y become West and
        /// North, and the bottom-right X and Y become East and South; First throws if the row is
        /// missing.
        /// </summary>
        private static RectangleZone ParseRectangle(DataRow row)
        {
            DataRow rectangle = row.GetChildRows("ZONE_SQUAREZONE").First();
            var zone = new RectangleZone
            {
                West = double.Parse(rectangle["LeftTopX"].ToString()),
                North = double.Parse(rectangle["LeftTopY"].ToString()),
                East = double.Parse(rectangle["RightBottomX"].ToString()),
                South = double.Parse(rectangle["RightBottomY"].ToString()),
            };
            return zone;
        }

        /// <summary>
        /// Centre X is longitude and centre Y is latitude, and the radius is copied unchanged from
        /// the single CIRCLEZONE child row.
        /// </summary>
        private static CircleZone ParseCircle(DataRow row)
        {
            DataRow circle = row.GetChildRows("ZONE_CIRCLEZONE").First();
            var zone = new CircleZone
            {
                Latitude = double.Parse(circle["CentreY"].ToString()),
                Longitude = double.Parse(circle["CentreX"].ToString()),
                Radius = double.Parse(circle["Radius"].ToString()),
            };
            return zone;
        }

        private static void SetCommon(Zone zone, DataRow row)
        {
            zone.Name = row["Name"].ToString();
            zone.Comment = row["Comment"].ToString();
            double margin;
            // Any Margin text that does not parse falls back to 0.001. An empty DBNull cell gives
            // "", fails TryParse and so gets 0.001.
            zone.Margin = double.TryParse(row["Margin"].ToString(), out margin) ? margin : 0.001;
        }

        /// <summary>
        /// Throws on null. Otherwise it returns a new set holding one ZONE row per zone, one
        /// ZONEGROUP row per group and the shape rows for each zone.
        /// </summary>
        public static DataSet ToDataSet(this ZonesCollection zonesCollection)
        {
            if (zonesCollection == null) { throw new ArgumentNullException("zonesCollection"); }
            DataSet dataSet = CreateZonesDataSet();
            dataSet.BeginLoadData();
            // Loose zones go in before any group, so they get the lowest ZoneId values from the
            // auto-increment column.
            AddZones(dataSet, zonesCollection.Zones);
            foreach (ZoneGroup group in zonesCollection.Groups)
            {
                AddZoneGroup(dataSet, group);
            }
            
            dataSet.EndLoadData();
            return dataSet;
        }

        /// <summary>
        /// The group row is added to its table before its zones are attached, so each zone's
        /// SetParentRow points at a row that is already in the table.
        /// </summary>
        private static void AddZoneGroup(DataSet dataSet, ZoneGroup zoneGroup)
        {
            DataTable dataTable = dataSet.Tables["ZONEGROUP"];
            DataRow row = dataTable.NewRow();
            row["Name"] = zoneGroup.Name;
            row["Comment"] = zoneGroup.Comment;
            // ClientId cannot be null, so -1 fills it on every group row written here.
            row["ClientId"] = -1;
            dataTable.Rows.Add(row);
            AddZones(dataSet, zoneGroup.Zones, row);
        }

        private static void AddZones(DataSet dataSet, IEnumerable<Zone> zones, DataRow zoneGroupRow = null)
        {
            foreach (Zone zone in zones)
            {
                AddZone(dataSet, zone, zoneGroupRow);
            }
        }

        /// <summary>
        /// Writes one ZONE row and then hands off to the shape writer. A Type outside the four
        /// cases gets the ZONE row only, with no shape rows.
        /// </summary>
        private static void AddZone(DataSet dataSet, Zone zone, DataRow zoneGroupRow = null)
        {
            DataTable dataTable = dataSet.Tables["ZONE"];
            DataRow row = dataTable.NewRow();
            row["ClientId"] = -1;
            row["Name"] = zone.Name;
            row["Margin"] = zone.Margin;
            row["Type"] = zone.Type;
            row["Enabled"] = true;
            row["Comment"] = zone.Comment;
            row["Restricted"] = false;
            // LastUpdated and DateCreated receive the same DateTime.Now value.
            row["LastUpdated"] = row["DateCreated"] = DateTime.Now;
            row["Deleted"] = false;
            // Linking to the group row fills ZoneGroupId through the relation; with no group it
            // stays null, which the reader treats as ungrouped.
            if (zoneGroupRow != null) { row.SetParentRow(zoneGroupRow); }
            dataTable.Rows.Add(row);
            // Each shape row needs this zone's ZoneId, so the zone row is created first; NewRow
            // has already assigned its auto-increment key.
            switch (zone.Type)
            {
                case ZoneType.Circle:
                    AddCircleZone(dataSet, (CircleZone)zone, row);
                    break;
                case ZoneType.Rectangle:
                    AddRectangleZone(dataSet, (RectangleZone)zone, row);
                    break;
                case ZoneType.Polygon:
                    AddPolygonZone(dataSet, (PolygonZone)zone, row);
                    break;
                case ZoneType.Road:
                    AddRoadZone(dataSet, (RoadZone)zone, row);
                    break;
            }

        }

        private static void AddCircleZone(DataSet dataSet, CircleZone zone, DataRow zoneRow)
        {
            DataTable dataTable = dataSet.Tables["CIRCLEZONE"];
            DataRow row = dataTable.NewRow();
            row["CentreX"] = zone.Longitude;
            row["CentreY"] = zone.Latitude;
            row["Radius"] = zone.Radius;
            row.SetParentRow(zoneRow);
            dataTable.Rows.Add(row);
        }

        private static void AddRectangleZone(DataSet dataSet, RectangleZone zone, DataRow zoneRow)
        {
            DataTable dataTable = dataSet.Tables["SQUAREZONE"];
            DataRow row = dataTable.NewRow();
            row["LeftTopX"] = zone.West;
            row["LeftTopY"] = zone.North;
            row["RightBottomX"] = zone.East;
            row["RightBottomY"] = zone.South;
            row.SetParentRow(zoneRow);
            dataTable.Rows.Add(row);
        }

        /// <summary>
        /// Each vertex becomes one POLYGONZONE row, and the row's own auto-increment key lets a
        /// zone have any number of vertices.
        /// </summary>
        private static void AddPolygonZone(DataSet dataSet, PolygonZone zone, DataRow zoneRow)
        {
            DataTable dataTable = dataSet.Tables["POLYGONZONE"];
            List<Point> locations = zone.Locations;
            for (int index = 0, count = locations.Count; index < count; index++)
            {
                Point point = locations[index];
                // Order is 1-based: a three-point list writes Order values 1, 2 and 3.
                int order = index + 1;
                AddLocationRow(dataTable, point, order, zoneRow);
            }
        }

        /// <summary>
        /// Polygon and road tables both have Order, X and Y columns, so this one writer serves
        /// both; X takes Longitude and Y takes Latitude.
        /// </summary>
        private static void AddLocationRow(DataTable dataTable, Point point, int order, DataRow zoneRow)
        {
            DataRow row = dataTable.NewRow();
            row["Order"] = order;
            row["X"] = point.Longitude;
            row["Y"] = point.Latitude;
            row.SetParentRow(zoneRow);
            dataTable.Rows.Add(row);
            
        }

        /// <summary>
        /// Road vertices are written like polygon vertices, but in the ROADZONE table.
        /// </summary>
        private static void AddRoadZone(DataSet dataSet, RoadZone zone, DataRow zoneRow)
        {
            DataTable dataTable = dataSet.Tables["ROADZONE"];
            List<Point> locations = zone.Locations;
            for (int index = 0, count = locations.Count; index < count; index++)
            {
                Point point = locations[index];
                int order = index + 1;
                AddLocationRow(dataTable, point, order, zoneRow);
            }

            // The radius is stored as a ZONEPARAMETER row with parameter type 1. ParseRoad reads
            // it back from the first parameter child.
            AddParameterRow(dataSet, 1, zone.Radius, zoneRow);
        }

        private static void AddParameterRow(DataSet dataSet, int parameterType, double value, DataRow zoneRow)
        {
            DataTable dataTable = dataSet.Tables["ZONEPARAMETER"];
            DataRow row = dataTable.NewRow();
            row["ParameterTypeId"] = parameterType;
            row["NumericValue"] = value;
            row.SetParentRow(zoneRow);
            dataTable.Rows.Add(row);
        }
    }
}
