/*
 * Tests the generated SOAP proxies against an HttpListener on a loopback port instead of the real
 * server. ServeAsync answers one request per canned answer, in turn, and records each request's
 * SOAPAction header and parsed body. The blocking proxy call runs on the thread pool while the
 * listener loop answers it. Each test then checks what went out on the wire and what the proxy
 * handed back. Envelope and DataSetXml build answers in the shape the server writes, so the
 * proxies' deserialization is exercised as in use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml.Linq;
using tavl.WebRef;
using Xunit;

namespace Tests.WebRef
{
    /// <summary>
    /// The SOAP proxies against a small listener on 127.0.0.1 that records each request and
    /// answers it as the server does.
    /// </summary>
    public class WebRefTests
    {
        /// <summary>
        /// The namespace of the map2 service's headers and call elements, used to find them in the
        /// recorded request bodies.
        /// </summary>
        static readonly XNamespace Map2 = "http://localhost/webservices/map2";

        [Fact]
        public async Task CallGoesOutAsTheSoapRequestAndItsAnswerComesBackTyped()
        {
            // A one-row table the fake server returns, so the test can check the typed values the
            // proxy rebuilds.
            var objects = new DataSet("NewDataSet");
            var table = objects.Tables.Add("Object");
            table.Columns.Add("ObjectId", typeof(int));
            table.Columns.Add("Number", typeof(string));
            table.Rows.Add(7, "LY-001");
            string answer = Envelope(
                "<SessionHeader xmlns=\"http://localhost/webservices/map2\"><SessionID>s-2</SessionID><ExpiresAfterSeconds>600</ExpiresAfterSeconds></SessionHeader>",
                "<GetClientLastMsgResponse xmlns=\"http://localhost/webservices/map2\"><GetClientLastMsgResult>" + DataSetXml(objects) + "</GetClientLastMsgResult></GetClientLastMsgResponse>");

            using (var listener = Listen(out string url))
            {
                // Started before the call so the listener is already waiting. It completes only
                // after it has answered one request.
                var served = ServeAsync(listener, (200, answer));
                var service = new Service
                {
                    Url = url,
                    AuthHeaderValue = new AuthHeader { UserName = "user@client", Password = "secret" },
                    SessionHeaderValue = new SessionHeader { SessionID = "s-1" }
                };

                // The proxy call is synchronous, so it runs on the thread pool and the test awaits
                // it while ServeAsync answers.
                DataSet result = await Task.Run(() => service.GetClientLastMsg(12, -1, false, true));

                var request = (await served).Single();
                // The SOAPAction header carries the action URI inside double quotes.
                Assert.Equal("\"http://localhost/webservices/map2/GetClientLastMsg\"", request.Action);
                var auth = request.Body.Descendants(Map2 + "AuthHeader").Single();
                Assert.Equal("user@client", (string)auth.Element(Map2 + "UserName"));
                Assert.Equal("secret", (string)auth.Element(Map2 + "Password"));
                Assert.Equal("s-1", (string)request.Body.Descendants(Map2 + "SessionHeader").Single().Element(Map2 + "SessionID"));
                var call = request.Body.Descendants(Map2 + "GetClientLastMsg").Single();
                // The call's arguments go out as child elements in parameter order, with booleans
                // in XML form, lowercase.
                Assert.Equal(new[] { "12", "-1", "false", "true" }, call.Elements().Select(x => x.Value));

                // ObjectId comes back as an int, because the answer carries the table's schema
                // ahead of its rows.
                Assert.Equal(7, result.Tables["Object"].Rows[0]["ObjectId"]);
                Assert.Equal("LY-001", result.Tables["Object"].Rows[0]["Number"]);
                // The session header comes back from the server and replaces the one sent.
                Assert.Equal("s-2", service.SessionHeaderValue.SessionID);
                Assert.Equal(600, service.SessionHeaderValue.ExpiresAfterSeconds);
            }
        }

        [Fact]
        public async Task LoginIsRetriedAfterAFailedAttemptAndGivesTheClientContext()
        {
            var generic = new DataSet("NewDataSet");
            var groups = generic.Tables.Add("GROUP");
            groups.Columns.Add("GroupId", typeof(int));
            groups.Columns.Add("Name", typeof(string));
            groups.Rows.Add(4, "Trucks");
            string answer = Envelope("",
                "<EnterResponse xmlns=\"http://localhost/webservices/map2\"><EnterResult>" +
                "<ClientName>Demo</ClientName><Features><int>1</int><int>5</int></Features>" +
                "<Generic>" + DataSetXml(generic) + "</Generic>" +
                "<User><Id>3</Id><Name>user</Name><Role>2</Role><Client>12</Client><MasterGroupId xsi:nil=\"true\" /></User>" +
                "</EnterResult></EnterResponse>");

            using (var listener = Listen(out string url))
            {
                // The first attempt gets a 503 with an empty body and the second gets the real
                // answer. Two recorded requests for a single Enter call show the proxy sent the
                // login again.
                var served = ServeAsync(listener, (503, ""), (200, answer));
                var service = new Service { Url = url, AuthHeaderValue = new AuthHeader { UserName = "user@client", Password = "secret" } };

                ClientContext context = await Task.Run(() => service.Enter());

                Assert.Equal(2, (await served).Count);
                Assert.Equal("Demo", context.ClientName);
                // The Features element holds one int element per value, read back in order as 1
                // and 5.
                Assert.Equal(new[] { 1, 5 }, context.Features);
                Assert.Equal("Trucks", context.Generic.Tables["GROUP"].Rows[0]["Name"]);
                Assert.Equal(3, context.User.Id);
                Assert.Equal(12, context.User.Client);
                // MasterGroupId is sent with xsi:nil, so it reads as null; the xsi prefix is
                // declared by Envelope.
                Assert.Null(context.User.MasterGroupId);
            }
        }

        [Fact]
        public async Task LocatorAnswersTheServiceUrlThroughItsCompletedEvent()
        {
            string answer = Envelope("",
                "<GetUrlResponse xmlns=\"http://localhost/webservices/tavlentry\"><GetUrlResult>tavl.example/webservices/map2/Service.asmx</GetUrlResult></GetUrlResponse>");

            using (var listener = Listen(out string url))
            {
                var served = ServeAsync(listener, (200, answer));
                // The locator proxy talks to a different service namespace. Its URL is pointed at
                // the same listener, since the listener accepts any path on the port.
                var locator = new tavl.Tavlentry.Tavlentry { Url = url };
                var completed = new TaskCompletionSource<tavl.Tavlentry.GetUrlCompletedEventArgs>();
                // The completion event completes this source, so the test can await the
                // event-based asynchronous call.
                locator.GetUrlCompleted += (sender, e) => completed.SetResult(e);
                // A fresh Guid, so equality below proves the event hands back the very state
                // object passed in.
                var userState = Guid.NewGuid();

                locator.GetUrlAsync("1.2.3.4", "client", userState);
                var args = await completed.Task;

                var call = (await served).Single().Body.Descendants(XNamespace.Get("http://localhost/webservices/tavlentry") + "GetUrl").Single();
                Assert.Equal(new[] { "1.2.3.4", "client" }, call.Elements().Select(x => x.Value));
                Assert.Null(args.Error);
                // The proxy passed no error, returned the same user state, and gave the URL string
                // from the answer's result element.
                Assert.Equal(userState, args.UserState);
                Assert.Equal("tavl.example/webservices/map2/Service.asmx", args.Result);
            }
        }

        /// <summary>
        /// Port 0 lets the OS pick a free port. The probe listener is stopped at once and the
        /// HttpListener takes that port. The prefix covers the root, so any path on the port
        /// reaches the listener; the returned URL adds the service path the proxies call.
        /// </summary>
        static HttpListener Listen(out string url)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/webservices/map2/Service.asmx";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            return listener;
        }

        /// <summary>
        /// Answers one request per answer given, in turn, and returns what came in.
        /// </summary>
        static async Task<List<(string Action, XDocument Body)>> ServeAsync(HttpListener listener, params (int Status, string Body)[] answers)
        {
            // Requests are collected in the order they arrive, one for each answer given; the task
            // ends only after the last answer is sent.
            var requests = new List<(string Action, XDocument Body)>();
            foreach (var answer in answers)
            {
                var context = await listener.GetContextAsync();
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    // The body is read as UTF-8 and parsed as XML, so each request the proxy sends
                    // must be a well-formed SOAP document.
                    requests.Add((context.Request.Headers["SOAPAction"], XDocument.Parse(reader.ReadToEnd())));
                }
                byte[] body = Encoding.UTF8.GetBytes(answer.Body);
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                // An explicit length and Close finish the response, so the proxy can read it as
                // complete before the next request is awaited.
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            return requests;
        }

        /// <summary>
        /// Wraps a header and a body in a SOAP 1.1 envelope. It declares xsi and xsd so answers
        /// such as the nil user field can use those prefixes; an empty header string leaves an
        /// empty Header element.
        /// </summary>
        static string Envelope(string header, string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                   "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                   "<soap:Header>" + header + "</soap:Header><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// A DataSet as the server writes it into a result element: its schema, then its rows.
        /// </summary>
        static string DataSetXml(DataSet dataSet)
        {
            // XmlSerializer writes the DataSet under a wrapper root element. Only that root's
            // child nodes, the schema and then the data, are returned and spliced into a result
            // element.
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                new XmlSerializer(typeof(DataSet)).Serialize(writer, dataSet);
            }
            // The rows stand outside the default namespace of the response element around them.
            return string.Concat(document.Root.Nodes()).Replace("<NewDataSet>", "<NewDataSet xmlns=\"\">");
        }
    }
}
