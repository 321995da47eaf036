// Stand-in for two outside services the program asks over plain HTTP: the geocoder of
// nominatim.openstreetmap.org (/search, JSON places) and the directions API of maps.google.com
// (/maps/api/directions/json). The requests come proxy-style ("GET http://host/path?query") to a
// loopback port of their own, as a client sends them through an HTTP proxy. Places are the data
// file's Point rows (name, city, X/Y) and LoginLocation rows (title, address); a route runs
// straight through the given points.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Web;

    public sealed class ServiceGeo : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly DataStore _store;

        public ServiceGeo(DataStore store, int port)
        {
            _store = store;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            _listener.Start();
            _listener.BeginAcceptTcpClient(OnClient, null);
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void OnClient(IAsyncResult ar)
        {
            TcpClient client;
            try
            {
                client = _listener.EndAcceptTcpClient(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }
            _listener.BeginAcceptTcpClient(OnClient, null);
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                string[] requestLine = (reader.ReadLine() ?? string.Empty).Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                int status = 404;
                string body = "{}";
                Uri uri;
                if (requestLine.Length == 3 && requestLine[0] == "GET" && Uri.TryCreate(requestLine[1], UriKind.Absolute, out uri))
                {
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    if (uri.Host == "nominatim.openstreetmap.org" && uri.AbsolutePath == "/search")
                    {
                        status = 200;
                        body = Search(query["q"] ?? string.Empty, int.Parse(query["limit"] ?? "20", CultureInfo.InvariantCulture));
                    }
                    else if (uri.Host == "maps.google.com" && uri.AbsolutePath == "/maps/api/directions/json")
                    {
                        status = 200;
                        body = Directions(query["origin"], query["waypoints"], query["destination"]);
                    }
                }
                byte[] content = Encoding.UTF8.GetBytes(body);
                byte[] head = Encoding.ASCII.GetBytes(string.Format(CultureInfo.InvariantCulture,
                    "HTTP/1.0 {0} {1}\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n",
                    status, status == 200 ? "OK" : "Not Found", content.Length));
                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }

        private sealed class Place
        {
            public long Id;
            public string Name;
            public string City;
            public double Lat;
            public double Lon;
        }

        private IEnumerable<Place> Places()
        {
            return _store.Rows("Point", "PointId", "Name", "City", "X", "Y").Where(r => !r.IsNull("X") && !r.IsNull("Y"))
                .Select(r => new Place { Id = r.Field<int>("PointId"), Name = r.Field<string>("Name"), City = r.Field<string>("City"), Lat = r.Field<double>("Y"), Lon = r.Field<double>("X") })
                .Concat(_store.Rows("LoginLocation", "Ordinal", "Title", "Address", "Latitude", "Longitude").Where(r => !r.IsNull("Latitude") && !r.IsNull("Longitude"))
                .Select(r => new Place { Id = 100000 + r.Field<int>("Ordinal"), Name = r.Field<string>("Title"), City = r.Field<string>("Address"), Lat = r.Field<double>("Latitude"), Lon = r.Field<double>("Longitude") }));
        }

        /// <summary>
        /// The places whose name or city holds every word of the query; a query of two numbers
        /// ("lat, lon") gives the nearest place.
        /// </summary>
        private string Search(string q, int limit)
        {
            // Nominatim geocodes over OpenStreetMap data and answers coordinates on a separate
            // reverse endpoint. This stub only matches the data file's places by substring,
            // keeping those whose name or city holds every word. A "lat, lon" query here returns
            // just the single nearest place.
            var places = Places().ToList();
            var numbers = q.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
            double lat, lon;
            IEnumerable<Place> found;
            if (numbers.Length == 2 && double.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat) && double.TryParse(numbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
                found = places.OrderBy(p => Distance(lat, lon, p.Lat, p.Lon)).Take(1);
            else
                found = places.Where(p => numbers.All(w => (p.Name + " " + p.City).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
            // The bounding box is always the point ±0.001 degrees, not the extent of the place as
            // Nominatim gives it.
            return "[" + string.Join(",", found.Take(limit).Select(p => string.Format(CultureInfo.InvariantCulture,
                "{{\"place_id\":{0},\"osm_type\":\"node\",\"osm_id\":{0},\"lat\":\"{1}\",\"lon\":\"{2}\",\"boundingbox\":[\"{3}\",\"{4}\",\"{5}\",\"{6}\"],\"display_name\":{7},\"class\":\"place\",\"type\":\"point\",\"address\":{{\"city\":{8}}}}}",
                p.Id, p.Lat, p.Lon, p.Lat - 0.001, p.Lat + 0.001, p.Lon - 0.001, p.Lon + 0.001,
                Json(string.IsNullOrEmpty(p.City) ? p.Name : p.Name + ", " + p.City), Json(p.City ?? string.Empty)))) + "]";
        }

        /// <summary>One route straight through origin, waypoints and destination, one leg between each two.</summary>
        private static string Directions(string origin, string waypoints, string destination)
        {
            // Every point must be "lat,lng" here, or double.Parse throws; the Google directions
            // API also takes addresses and place names.
            var points = new[] { origin }.Concat((waypoints ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)).Concat(new[] { destination })
                .Select(s => (s ?? string.Empty).Split(','))
                .Select(s => new[] { double.Parse(s[0], CultureInfo.InvariantCulture), double.Parse(s[1], CultureInfo.InvariantCulture) })
                .ToList();
            var legs = new List<string>();
            for (int i = 0; i + 1 < points.Count; i++)
            {
                double metres = Distance(points[i][0], points[i][1], points[i + 1][0], points[i + 1][1]);
                // Each leg is the great-circle distance, not a road route. Duration assumes a
                // fixed 50 km/h, so a 25000 m leg gives 1800 seconds and 30 mins, and steps stay
                // empty.
                legs.Add(string.Format(CultureInfo.InvariantCulture,
                    "{{\"distance\":{{\"value\":{0},\"text\":\"{1:0.0} km\"}},\"duration\":{{\"value\":{2},\"text\":\"{3} mins\"}},\"start_location\":{{\"lat\":{4},\"lng\":{5}}},\"end_location\":{{\"lat\":{6},\"lng\":{7}}},\"steps\":[]}}",
                    (int)metres, metres / 1000, (int)(metres / 50000 * 3600), (int)(metres / 50000 * 60), points[i][0], points[i][1], points[i + 1][0], points[i + 1][1]));
            }
            return "{\"status\":\"OK\",\"routes\":[{\"summary\":\"\",\"legs\":[" + string.Join(",", legs) + "],\"overview_polyline\":{\"points\":" + Json(Encode(points)) + "},\"warnings\":[],\"waypoint_order\":[]}]}";
        }

        /// <summary>The encoded polyline: each coordinate times 1e5, as the difference from the one before.</summary>
        private static string Encode(IEnumerable<double[]> points)
        {
            var text = new StringBuilder();
            int lastLat = 0, lastLon = 0;
            foreach (var point in points)
            {
                int lat = (int)Math.Round(point[0] * 1e5), lon = (int)Math.Round(point[1] * 1e5);
                foreach (int delta in new[] { lat - lastLat, lon - lastLon })
                {
                    int value = delta < 0 ? ~(delta << 1) : delta << 1;
                    while (value >= 0x20)
                    {
                        text.Append((char)((0x20 | (value & 0x1f)) + 0x3f));
                        value >>= 5;
                    }
                    text.Append((char)(value + 0x3f));
                }
                lastLat = lat;
                lastLon = lon;
            }
            return text.ToString();
        }

        private static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double dLat = (lat2 - lat1) * Math.PI / 180, dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static string Json(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
