/*
 * Keeps the process-wide session: the credentials and client code, the main web-service proxy, the
 * optional placemarks service and the client context. SetSessionData or UpdateCredentials must run
 * before Service is read, because the getter throws until CreateServices has built the proxy.
 * CreateServices sets the SOAP auth header as user@client, sets the HTTP credentials and proxy,
 * then reads the service version and runs the queued OnServiceCreated callbacks, and last builds
 * the placemarks service from settings. The static constructor installs one certificate check for
 * all HTTPS connections in the process.
 */
namespace tavl {
    using System;
    using System.Globalization;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.Net.Security;
    using Telleza.Common;

    public static partial class SessionData
    {
        private static Service _service;
        private static string _userName;
        private static string _password;
        private static string _clientCode;
        private static ClientContext _clientContext;
        /// <summary>
        /// Falls back to 0.0 when the Version call fails.
        /// </summary>
        private static Version _serviceVersion;
        private static Placemarks.Service _placemarksService;
        /// <summary>
        /// Multicast delegate holding the callbacks registered before any service existed. It is
        /// never cleared, so these callbacks run again each time CreateServices builds a new
        /// service.
        /// </summary>
        private static Action<Service> _serviceCreatedCallbacks;

        static SessionData()
        {
            // ServicePointManager is process-wide, so this check applies to every HTTPS request,
            // not only the ones this class makes.
            ServicePointManager.ServerCertificateValidationCallback = OnValidateServerCertificate;
        }
        
        public static Service Service
        {
            get
            {
                if (_service == null)
                {
                    // The throw makes use before SetSessionData fail right away instead of failing
                    // later on a null proxy.
                    throw new NullReferenceException("Service object not created.");
                }
                return _service;
            }
        }

        /// <summary>
        /// If a service exists, the callback runs at once and is not queued, so it will not run
        /// again when the service is later re-created.
        /// </summary>
        public static void OnServiceCreated(Action<Service> callback)
        {
            var service = _service;
            if (service != null)
            {
                callback.Invoke(service);
            }
            else
            {
                _serviceCreatedCallbacks += callback;
            }
        }

        public static Version Version {
            get { return _serviceVersion; }
        }

        public static Placemarks.Service PlacemarksService {
            get {
				return _placemarksService;
            }
        }

        public static ClientContext ClientContext
        {
            get
            {
                return _clientContext;
            }
            set
            {
                _clientContext = value;
            }
        }

        /// <summary>
        /// The fields are set before CreateServices because FormatUserName reads them while the
        /// auth header is built. Each call replaces the service object.
        /// </summary>
        public static void SetSessionData(string userName, string password, string clientCode)
        {
            _clientCode = clientCode;
            _userName = userName;
            _password = password;
            CreateServices();
        }

        /// <summary>
        /// If a service exists, its auth header is changed in place, so handlers already attached
        /// to its events stay attached. The client code is kept, so the header becomes
        /// newName@oldClientCode.
        /// </summary>
        public static void UpdateCredentials(string userName, string password) {
            _userName = userName;
            _password = password;
			if (_clientContext != null) {
				_clientContext.User.Name = userName;
			}
			if (_service != null) {
				_service.AuthHeaderValue.UserName = FormatUserName();
				_service.AuthHeaderValue.Password = password;
            } else {
                CreateServices();
            }
        }

        private static bool OnValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any policy error, such as a name mismatch or an untrusted chain, rejects the
            // connection.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private static void CreateServices()
        {
            _service = new Service();
            // The user name is built by FormatUserName. For example, user "ops" with client code
            // "42" gives "ops@42".
            _service.AuthHeaderValue = new WebRef.AuthHeader { UserName = FormatUserName(), Password = _password };
            // These are the process's default network credentials for HTTP-level authentication;
            // they are separate from the SOAP auth header.
            _service.Credentials = CredentialCache.DefaultCredentials;
            if (AppConfig.Default.UseCustomProxyServer)
            {
                // The proxy address, port and optional login come from AppConfig; credentials are
                // set only when CustomProxyServerReqAuth is true.
                _service.Proxy = new WebProxy(AppConfig.Default.CustomProxyServerAddress, AppConfig.Default.CustomProxyServerPort);
                if (AppConfig.Default.CustomProxyServerReqAuth)
                {
                    _service.Proxy.Credentials = new NetworkCredential(AppConfig.Default.CustomProxyServerUserName, AppConfig.Default.CustomProxyServerPassword);
                }
            }
            else
            {
                // The system proxy can be null, hence the check before setting its credentials.
                _service.Proxy = WebRequest.DefaultWebProxy;
                if (_service.Proxy != null)
                {
                    _service.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
            }
            // Runs before the placemarks service is rebuilt, so callbacks see the new Service but
            // the earlier PlacemarksService.
            OnServiceCreated();

			var placemarksServiceUrl = Properties.Settings.Default.PlacemarksServiceUrl;
			// An empty URL turns the placemarks service off, and PlacemarksService returns null.
			if (String.IsNullOrEmpty(placemarksServiceUrl)) {
				_placemarksService = null;
			} else {
				_placemarksService = new Placemarks.Service { Url = placemarksServiceUrl };

				var placemarksServerUserName = Properties.Settings.Default.PlacemarksServiceUserName;
				var placemarksServicePassword = Properties.Settings.Default.PlacemarksServicePassword;
				// Credentials are set when either the name or the password is non-empty.
				if (!String.IsNullOrEmpty(placemarksServerUserName) || !String.IsNullOrEmpty(placemarksServicePassword)) {
					_placemarksService.Credentials = new NetworkCredential(placemarksServerUserName, placemarksServicePassword);
				}
            }
        }

        private static void OnServiceCreated() {
	        try {
		        // Version is a blocking web call, and any exception from it only sets the version
		        // to 0.0.
		        _serviceVersion = _service.Version();
	        } catch {
		        _serviceVersion = new Version(0, 0);
	        }
            try {
                var serviceCreatedCallbacks = _serviceCreatedCallbacks;
                if (serviceCreatedCallbacks != null) {
                    serviceCreatedCallbacks(_service);
                }
            } catch {
            }
        }

        private static string FormatUserName()
        {
            // The invariant culture keeps the user@client format independent of the machine's
            // locale.
            return string.Format(CultureInfo.InvariantCulture, "{0}@{1}", _userName, _clientCode);
        }
    }

}
