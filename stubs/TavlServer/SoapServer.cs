// Stand-in for the tracking server: its SOAP 1.1 (document/literal, wrapped) transport. An
// HttpListener on 127.0.0.1 takes each POST, picks the operation from the SOAPAction header, reads
// the AuthHeader/SessionHeader and the parameters with XmlSerializer (typed by the signature of the
// Service method of that name, as the client's proxy types them) and writes <OpResponse><OpResult>
// back, or a soap:Fault with the ErrorInfo detail the client's SoapExceptionParser reads.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public sealed class SoapServer : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ErrorInfoNs = "http://schemas.vendor.example/SoapExceptionDetail";

        private static readonly XmlSerializer AuthSerializer = new XmlSerializer(typeof(AuthHeader));
        private static readonly XmlSerializer SessionSerializer = new XmlSerializer(typeof(SessionHeader));
        private static readonly Dictionary<string, XmlSerializer[]> Serializers = new Dictionary<string, XmlSerializer[]>();

        private readonly HttpListener _listener = new HttpListener();
        private readonly Service _service;

        public SoapServer(Service service, int port)
        {
            _service = service;
            Port = port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; private set; }

        /// <summary>The outside geocoder and directions services, on a proxy port of their own.</summary>
        public ServiceGeo Geo { get; set; }

        /// <summary>Text lines about each call go here (the console in the program), or nowhere when null.</summary>
        public TextWriter Log { get; set; }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            _listener.Close();
            if (Geo != null)
                Geo.Dispose();
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // closed
            }
            _listener.BeginGetContext(OnContext, null);
            try
            {
                Handle(context);
            }
            catch (Exception e)
            {
                WriteLog("error: " + e);
                try { context.Response.Abort(); } catch { }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            if (request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            var document = new XmlDocument();
            using (var input = request.InputStream)
            {
                document.Load(input);
            }
            var names = new XmlNamespaceManager(document.NameTable);
            names.AddNamespace("soap", SoapNs);
            var body = (XmlElement)document.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
            string action = (request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            string ns = body != null ? body.NamespaceURI : Service.Namespace;

            AuthHeader auth = null;
            SessionHeader session = null;
            foreach (XmlElement header in document.SelectNodes("/soap:Envelope/soap:Header/*", names))
            {
                if (header.LocalName == "AuthHeader")
                    auth = (AuthHeader)AuthSerializer.Deserialize(new XmlNodeReader(header));
                else if (header.LocalName == "SessionHeader")
                    session = (SessionHeader)SessionSerializer.Deserialize(new XmlNodeReader(header));
            }

            string answer;
            int status = 200;
            try
            {
                var method = typeof(Service).GetMethod(operation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method == null || body == null || body.LocalName != operation)
                    throw new ServiceFault(ServiceFault.Application, "Server did not recognize the value of HTTP Header SOAPAction: " + action + ".");
                var serializers = GetSerializers(method, ns);
                var parameters = method.GetParameters();
                var inValues = (object[])serializers[0].Deserialize(new XmlNodeReader(body));
                var args = new object[parameters.Length];
                for (int i = 0, j = 0; i < parameters.Length; i++)
                    if (!parameters[i].IsOut)
                        args[i] = inValues[j++];

                object result;
                SessionHeader sessionOut;
                lock (_service)
                {
                    _service.BeginCall(operation, auth, session);
                    try
                    {
                        result = method.Invoke(_service, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        throw;
                    }
                    sessionOut = _service.ResponseSession;
                }
                var outValues = new List<object>();
                if (method.ReturnType != typeof(void))
                    outValues.Add(result);
                for (int i = 0; i < parameters.Length; i++)
                    if (parameters[i].ParameterType.IsByRef)
                        outValues.Add(args[i]);
                // Data the server gives goes out as it stands in the database: unchanged rows.
                foreach (var value in outValues)
                {
                    if (value is DataSet)
                        ((DataSet)value).AcceptChanges();
                    else if (value is DataTable)
                        ((DataTable)value).AcceptChanges();
                }
                answer = Envelope(sessionOut, w => serializers[1].Serialize(w, outValues.ToArray()));
                WriteLog(operation);
            }
            catch (ServiceFault fault)
            {
                status = 500;
                answer = Fault(fault.Code, fault.Message);
                WriteLog(operation + ": fault " + fault.Code + ": " + fault.Message);
            }
            catch (Exception e)
            {
                status = 500;
                answer = Fault(ServiceFault.Exception, e.Message);
                WriteLog(operation + ": " + e);
            }

            var bytes = new UTF8Encoding(false).GetBytes(answer);
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// [0] reads the request element &lt;Op&gt; into the in-parameters, [1] writes
        /// &lt;OpResponse&gt; from the result and the out-parameters, in the operation's namespace.
        /// </summary>
        private static XmlSerializer[] GetSerializers(MethodInfo method, string ns)
        {
            string key = ns + " " + method.Name;
            lock (Serializers)
            {
                XmlSerializer[] serializers;
                if (!Serializers.TryGetValue(key, out serializers))
                {
                    var importer = new XmlReflectionImporter(ns);
                    var inMembers = new List<XmlReflectionMember>();
                    var outMembers = new List<XmlReflectionMember>();
                    if (method.ReturnType != typeof(void))
                        outMembers.Add(Member(method.Name + "Result", method.ReturnType, method.ReturnParameter));
                    foreach (var parameter in method.GetParameters())
                    {
                        var type = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                        if (!parameter.IsOut)
                            inMembers.Add(Member(parameter.Name, type, parameter));
                        if (parameter.ParameterType.IsByRef)
                            outMembers.Add(Member(parameter.Name, type, parameter));
                    }
                    // One at a time: two mappings without members (an operation with neither
                    // parameters nor result) can not be made together.
                    serializers = new[]
                    {
                        XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(method.Name, ns, inMembers.ToArray(), true) })[0],
                        XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(method.Name + "Response", ns, outMembers.ToArray(), true) })[0]
                    };
                    Serializers.Add(key, serializers);
                }
                return serializers;
            }
        }

        private static XmlReflectionMember Member(string name, Type type, ICustomAttributeProvider attributes)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = new XmlAttributes(attributes) };
        }

        private static string Envelope(SessionHeader session, Action<XmlWriter> writeBody)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                if (session != null)
                {
                    writer.WriteStartElement("Header", SoapNs);
                    SessionSerializer.Serialize(writer, session);
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("Body", SoapNs);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        private static string Fault(string code, string message)
        {
            return Envelope(null, w =>
            {
                w.WriteStartElement("Fault", SoapNs);
                w.WriteStartElement("faultcode", "");
                w.WriteQualifiedName("Server", SoapNs);
                w.WriteEndElement();
                w.WriteElementString("faultstring", "", message);
                w.WriteStartElement("detail", "");
                w.WriteStartElement("ErrorInfo", ErrorInfoNs);
                w.WriteElementString("ErrorCode", ErrorInfoNs, code);
                w.WriteElementString("ErrorMessage", ErrorInfoNs, message);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        private void WriteLog(string line)
        {
            var log = Log;
            if (log != null)
            {
                lock (log)
                {
                    log.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                    log.Flush();
                }
            }
        }
    }

    /// <summary>A refusal sent as soap:Fault with ErrorInfo{ErrorCode, ErrorMessage}; the codes are the client's ServerErrorCodes.</summary>
    public sealed class ServiceFault : Exception
    {
        public const string LoginFailed = "LoginFailed";
        public const string SecurityViolation = "SecViolation";
        public const string Exception = "Exception";
        public const string Application = "Application";
        public const string SmsLimit = "SmsLimit";

        public ServiceFault(string code, string message) : base(message)
        {
            Code = code;
        }

        public string Code { get; private set; }
    }
}
