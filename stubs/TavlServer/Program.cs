// Stand-in for the tracking server that the client (tavl.exe) talks to: the SOAP web service
// "map2" (namespace http://localhost/webservices/map2) with its login sessions, and the Tavlentry
// and Google Maps page locators on the same address. The real server commands tracking devices
// and is not rebuilt; this one answers the client's operations from the data of an XML file
// (a client with its users, objects and their track records, groups, drivers, zones, events...),
// keeps the changes the client sends in memory and sends no commands anywhere.
//
//   mono TavlServer.exe <port> <data.xml>
//
// listens on http://127.0.0.1:<port>/ (port 0: a free one), first printing the line
// "Serving <data.xml> on <service address>" (the service itself is at
// /webservices/map2/Service.asmx, the locator at /tavlentry/tavlentry.asmx: any path answers every
// operation), then a line for each call, until it is stopped.
namespace TavlServer
{
    using System;
    using System.Globalization;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public static class Program
    {
        public const string ServicePath = "webservices/map2/Service.asmx";

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port))
            {
                Console.Error.WriteLine("usage: TavlServer.exe <port> <data.xml>");
                return 2;
            }
            using (var server = Start(port, args[1]))
            {
                server.Log = Console.Out;
                Console.WriteLine("Serving {0} on http://127.0.0.1:{1}/{2}", args[1], server.Port, ServicePath);
                Console.WriteLine("Geocoder and directions (ServiceGeo) through the HTTP proxy http://127.0.0.1:{0}/", server.Geo.Port);
                Console.Out.Flush();
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        /// <summary>Loads the data file and starts answering on 127.0.0.1 at the port.</summary>
        public static SoapServer Start(int port, string dataFile)
        {
            var store = DataStore.Load(dataFile);
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var server = new SoapServer(new Service(store, "http://127.0.0.1:" + port + "/" + ServicePath), port);
            server.Start();
            server.Geo = new ServiceGeo(store, 0);
            server.Geo.Start();
            return server;
        }
    }
}
