// Stand-in for the tracking server: points on the map and the routes through them: points of
// interest and customers (one Point table, Type 1 and 0), routes through them, and the trade
// routes of the sales agents (objects) through zones, with the points of sale in each zone.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>POIType: customers and points of interest.</summary>
        private const int CustomerPoint = 0, InterestPoint = 1;

        /// <summary>
        /// The points of one type of a client (of every client for a system administrator asking
        /// with a negative id) as table POI; a new row the client adds takes the type by default.
        /// </summary>
        private DataSet Points(int clientId, int type)
        {
            if (clientId >= 0 || !IsSystemAdmin)
                Client(clientId);
            var points = _store.Copy("POI", "Point", r => (clientId < 0 || r.Field<int>("ClientId") == clientId) && r.Field<int?>("Type") == type);
            points.Columns["Type"].DefaultValue = type;
            return NewDataSet(points);
        }

        public DataSet GetPointsOfInterest(int clientId, bool flag)
        {
            return Points(flag ? -1 : clientId, InterestPoint);
        }

        public DataSet GetCustomers(int clientId)
        {
            return Points(clientId, CustomerPoint);
        }

        public int CreatePointOfInterest(DataSet dataSet)
        {
            return Insert("Point", dataSet.Tables["POI"], "PointId");
        }

        public void UpdatePointOfInterest(DataSet dataSet)
        {
            Update("Point", dataSet.Tables["POI"], "PointId");
        }

        public void DeletePointOfInterest(int pointId)
        {
            Delete("Point", "PointId", pointId, "PointRoutePoint");
        }

        public DataSet GetPointOfInterestRoutes(int clientId)
        {
            return ClientRows("POIROUTE", "PointRoute", clientId);
        }

        public int CreatePointOfInterestRoute(DataSet dataSet)
        {
            return Insert("PointRoute", dataSet.Tables["POIROUTE"], "PointRouteId");
        }

        public void UpdatePointOfInterestRoute(DataSet dataSet)
        {
            Update("PointRoute", dataSet.Tables["POIROUTE"], "PointRouteId");
        }

        public void DeletePointOfInterestRoute(int customerRouteId)
        {
            Delete("PointRoute", "PointRouteId", customerRouteId, "PointRoutePoint");
        }

        private DataRow PointRouteRow(int routeId)
        {
            var route = _store.Find("PointRoute", "PointRouteId", routeId);
            if (route == null)
                throw new ServiceFault(ServiceFault.Application, "Route " + routeId + " does not exist.");
            CheckRow(route);
            return route;
        }

        /// <summary>The points of a route of one type, in their order (table CustomRoutePoint).</summary>
        private IEnumerable<DataRow> RoutePoints(int routeId, int type)
        {
            PointRouteRow(routeId);
            var points = new HashSet<int>(_store.Rows("Point").Where(r => r.Field<int?>("Type") == type).Select(r => r.Field<int>("PointId")));
            return _store.Rows("PointRoutePoint").Where(r => r.Field<int>("PointRouteId") == routeId && points.Contains(r.Field<int>("PointId")))
                .OrderBy(r => r.Field<int>("OrderIndex")).ToList();
        }

        public DataSet GetPointOfInterestRoutePointsByRoute(int routeId)
        {
            return NewDataSet(_store.Copy("CustomRoutePoint", "PointRoutePoint", RoutePoints(routeId, InterestPoint)));
        }

        public DataSet GetCustomerRoutePointsByRoute(int routeId)
        {
            return NewDataSet(_store.Copy("CustomRoutePoint", "PointRoutePoint", RoutePoints(routeId, CustomerPoint)));
        }

        /// <summary>Replaces the route's points of one type with those sent, in their order.</summary>
        private void RewriteRoutePoints(int routeId, DataSet routePoints, int type)
        {
            foreach (var row in RoutePoints(routeId, type))
                row.Table.Rows.Remove(row);
            var sent = routePoints.Tables[0].Copy();
            foreach (DataRow row in sent.Rows)
                row["PointRouteId"] = routeId;
            Insert("PointRoutePoint", sent, "PointRoutePointId");
        }

        public void RewritePointOfInterestRoutePoints(int routeId, DataSet routePoints)
        {
            RewriteRoutePoints(routeId, routePoints, InterestPoint);
        }

        public void RewriteCustomerRoutePoints(int routeId, DataSet routePoints)
        {
            RewriteRoutePoints(routeId, routePoints, CustomerPoint);
        }

        /// <summary>The client's trade routes (TRADEROUTE) and their stops (TRADEPOINT, with the zone's Name).</summary>
        public DataSet ReadTradeRoute(int clientId)
        {
            Client(clientId);
            var routes = _store.Copy("TRADEROUTE", "TradeRoute", r => r.Field<int>("ClientId") == clientId);
            var routeIds = new HashSet<int>(routes.AsEnumerable().Select(r => r.Field<int>("TradeRouteId")));
            var points = _store.Copy("TRADEPOINT", "TradePoint", r => routeIds.Contains(r.Field<int>("TradeRouteId")));
            points.Columns.Add("Name", typeof(string));
            foreach (DataRow row in points.Rows)
                row["Name"] = _store.Find("Zone", "ZoneId", row["ZoneId"])?["Name"] ?? DBNull.Value;
            return NewDataSet(routes, points);
        }

        public void InsertTradeRoute(int agentId, int dayOfWeek, string name)
        {
            var agent = ObjectRow(agentId);
            _store.Table("TradeRoute").Rows.Add(_store.NextId("TradeRoute", "TradeRouteId"), agent["ClientId"], agentId, dayOfWeek, name);
        }

        public void UpdateTradeRoute(DataSet dataSet)
        {
            Update("TradeRoute", dataSet.Tables["TRADEROUTE"], "TradeRouteId");
        }

        public void DeleteTradeRoute(int tradeRouteId)
        {
            Delete("TradeRoute", "TradeRouteId", tradeRouteId, "TradePoint");
        }

        private DataRow TradeRouteRow(int tradeRouteId)
        {
            var route = _store.Find("TradeRoute", "TradeRouteId", tradeRouteId);
            if (route == null)
                throw new ServiceFault(ServiceFault.Application, "Trade route " + tradeRouteId + " does not exist.");
            CheckRow(route);
            return route;
        }

        private DataRow ZoneRow(int zoneId)
        {
            var zone = _store.Find("Zone", "ZoneId", zoneId);
            if (zone == null)
                throw new ServiceFault(ServiceFault.Application, "Zone " + zoneId + " does not exist.");
            CheckRow(zone);
            return zone;
        }

        /// <summary>Adds a stop in a zone to a trade route at a place (and with a point of sale, when one above 0 is given).</summary>
        public void AddTradePoint(int zoneId, int index, int tradeRouteId, int tradePointItemId)
        {
            TradeRouteRow(tradeRouteId);
            ZoneRow(zoneId);
            _store.Table("TradePoint").Rows.Add(_store.NextId("TradePoint", "TradePointId"), tradeRouteId, zoneId, index, tradePointItemId > 0 ? (object)tradePointItemId : DBNull.Value);
        }

        private DataRow TradePointRow(int tradePointId)
        {
            var point = _store.Find("TradePoint", "TradePointId", tradePointId);
            if (point == null)
                throw new ServiceFault(ServiceFault.Application, "Trade point " + tradePointId + " does not exist.");
            TradeRouteRow(point.Field<int>("TradeRouteId"));
            return point;
        }

        public void UpdateTradePoint(int tradePointId, int zoneId, int index, int tradeRouteId)
        {
            var point = TradePointRow(tradePointId);
            TradeRouteRow(tradeRouteId);
            ZoneRow(zoneId);
            point["ZoneId"] = zoneId;
            point["Index"] = index;
            point["TradeRouteId"] = tradeRouteId;
        }

        public void RemoveTradePoint(int tradePointId)
        {
            var point = TradePointRow(tradePointId);
            point.Table.Rows.Remove(point);
        }

        /// <summary>Points of sale in zones (TRADEPOINTITEM, keyed by TradePointItemId).</summary>
        private DataSet TradePointItems(Func<DataRow, bool> zone)
        {
            var zoneIds = new HashSet<int>(_store.Rows("Zone").Where(zone).Select(r => r.Field<int>("ZoneId")));
            var items = _store.Copy("TRADEPOINTITEM", "TradePointItem", r => zoneIds.Contains(r.Field<int>("ZoneId")));
            items.PrimaryKey = new[] { items.Columns["TradePointItemId"] };
            return NewDataSet(items);
        }

        public DataSet ReadTradePointItemsByClient(int clientId)
        {
            Client(clientId);
            return TradePointItems(r => r.Field<int>("ClientId") == clientId);
        }

        public DataSet ReadTradePointItemsByZone(int zoneId)
        {
            ZoneRow(zoneId);
            return TradePointItems(r => r.Field<int>("ZoneId") == zoneId);
        }

        public int AddTradePointItem(DataSet dataSet)
        {
            var items = dataSet.Tables["TRADEPOINTITEM"];
            foreach (DataRow row in items.Rows)
                if (row.RowState != DataRowState.Deleted)
                    ZoneRow(Convert.ToInt32(row["ZoneId"]));
            return Insert("TradePointItem", items, "TradePointItemId");
        }

        public void UpdateTradePointItem(DataSet dataSet)
        {
            var items = dataSet.Tables["TRADEPOINTITEM"];
            foreach (DataRow row in items.Rows)
                if (row.RowState != DataRowState.Deleted)
                    ZoneRow(Convert.ToInt32(row["ZoneId"]));
            Update("TradePointItem", items, "TradePointItemId");
        }

        /// <summary>Removes a point of sale; the stops that had it keep their zone only.</summary>
        public void RemoveTradePointItem(int tradePointItemId)
        {
            var item = _store.Find("TradePointItem", "TradePointItemId", tradePointItemId);
            if (item == null)
                throw new ServiceFault(ServiceFault.Application, "Point of sale " + tradePointItemId + " does not exist.");
            ZoneRow(item.Field<int>("ZoneId"));
            foreach (var point in _store.Rows("TradePoint").Where(r => r.Field<int?>("TradePointItemId") == tradePointItemId))
                point["TradePointItemId"] = DBNull.Value;
            item.Table.Rows.Remove(item);
        }
    }
}
