/*
 * Runs the startup login from command-line arguments. The constructor collects user, server and
 * proxy values and, when none is given, a default server taken from the configured entry URL. When
 * DynamicUrl is set, CheckLogin first asks the entry service asynchronously for the web service
 * URL, retrying on error; otherwise it authorizes directly. Authorize starts an asynchronous Enter
 * call, and its completion stores the session and track context. Completed is set when no user is
 * given, when the Enter callback ends, or when the URL lookup gives up.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using tavl.CommandLine.Utility;
using tavl.Properties;
using tavl.Tavlentry;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.SoapUtilities;
using Jalterex.Utils;

namespace tavl
{
    public class Login
    {
        private const string DefaultProtocol = "http";
        private const bool ForceEntryPort = true;

        /// <summary>
        /// Token for the pending asynchronous call; the callbacks compare it by reference, which
        /// matches because the same boxed Guid is passed as user state.
        /// </summary>
        private object _asyncOperation;
        private int _defaultPort;
        internal bool IsValidLogin;
        private Tavlentry.Tavlentry _tavlentry;

        private readonly StringDictionary _user;
        private readonly StringDictionary _server;
        private readonly StringDictionary _proxy;
        private readonly Arguments _cmdArgs;

        public bool Completed;
        /// <summary>
        /// Starts at 1; the URL callback raises it on each error and uses it to compute the wait
        /// before retrying.
        /// </summary>
        private int _loginRetryCount = 1;

        public Login(Arguments cmdArgs)
        {
            // Without a user there is nothing to log in with, so login is marked finished at once
            // and the other fields stay unset.
            if (!cmdArgs.User)
            {
                Completed = true;
                return;
            }

            _cmdArgs = cmdArgs;
            _user = cmdArgs.GetUser();
            _server = cmdArgs.GetServer();
            _proxy = cmdArgs.GetProxy();

            int port = StringUtils.ParsePortFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);
            string protocol = StringUtils.ParseProtocolFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);

            // Port 0 means the URL had none, so no ":port" is appended; with port 8080 the result
            // is "server:8080".
            string server = StringUtils.ParseServerFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry) + (port != 0 ? ":" + port : "");

            if (protocol.Equals("https"))
            {
                server = "https://" + server;
            }

            // The derived server is used only when the command line did not name one.
            if (!cmdArgs.Server)
            {
                _server.Add("server", server);
            }
        }

        public void CheckLogin()
        {
            string host = _server["server"];

            // The entry URL setting is overwritten from the chosen host, with http as the default
            // protocol and the configured virtual path.
            Properties.Settings.Default.tavl_Tavlentry_Tavlentry = StringUtils.BuildFullUrl(host,
                DefaultProtocol, 0, Properties.Settings.Default.DefaultTavEntryVirtualUrl);
            Properties.Settings.Default.ClientId = _user["clientcode"];

            try
            {
                if (Properties.Settings.Default.DynamicUrl)
                {
                    _tavlentry = new Tavlentry.Tavlentry();
                    _tavlentry.GetUrlCompleted += tavlentry_GetUrlCompleted;

                    // The added callback accepts a server certificate only when there are no SSL
                    // policy errors.
                    ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

                    _tavlentry.Credentials = CredentialCache.DefaultCredentials;
                    if (_cmdArgs.Proxy)
                    {
                        // A non-numeric proxy port makes int.Parse throw, which the catch below
                        // reports.
                        _tavlentry.Proxy = new WebProxy(_proxy["proxy"], int.Parse(_proxy["proxy-port"]));
                        if (_cmdArgs.ProxyAuth)
                        {
                            _tavlentry.Proxy.Credentials = new NetworkCredential(_proxy["proxy-user"], _proxy["proxy-password"]);
                        }
                    }
                    else
                    {

                        // With no proxy argument, the system default proxy is used with the
                        // current user's credentials, when one exists.
                        _tavlentry.Proxy = WebRequest.DefaultWebProxy;
                        if (_tavlentry.Proxy != null)
                        {
                            _tavlentry.Proxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                    }

                    _asyncOperation = Guid.NewGuid();
                    _tavlentry.GetUrlAsync( Application.ProductVersion, 
                        Properties.Settings.Default.ClientId, _asyncOperation);
                }
                else
                {
                    Authorize();
                }
            }
            catch (Exception ex)
            {
                Program.LogAndShowExeption(ex);
            }
        }

        private void tavlentry_GetUrlCompleted(object sender, GetUrlCompletedEventArgs e)
        {
            try
            {
                if (e.UserState == _asyncOperation)
                {
                    _asyncOperation = null;
                }

                if (e.Error != null)
                {
                    // Retries run with counts 2 to 5 and sleep 4, 9, 16 and 25 seconds. The fifth
                    // error resets the count, marks login complete and rethrows into the catch
                    // below.
                    if (_loginRetryCount >= 5)
                    {
                        _loginRetryCount = 1;
                        Completed = true;
                        throw e.Error;
                    }

                    _loginRetryCount++;
                    int http503Interval = (int) Math.Pow(_loginRetryCount, 2);
                    // The sleep runs on the thread raising the callback, and CheckLogin then
                    // starts a new request.
                    Thread.Sleep(1000 * http503Interval);
                    CheckLogin();
                }
                else
                {
                    _loginRetryCount = 1;
                    Debug.Assert(e.Result != null, "e.Result != null");
                    SetWebServiceUrl(e.Result);
                    Authorize();
                }
            }
            catch (Exception ex)
            {
                // Reports the service error when there is one; otherwise it reports the exception
                // raised while storing the URL or authorizing.
                Program.LogAndShowExeption(e.Error ?? ex);
            }
        }

        private void Service_EnterCompleted(object sender, tavl.WebRef.EnterCompletedEventArgs e)
        {
            try
            {
                if (e.UserState == _asyncOperation)
                {
                    _asyncOperation = null;
                }

                if (e.Error != null)
                {
                    throw e.Error;
                }

                Debug.Assert(e.Result != null);
                // Errors here, including the support-role rejection, are caught below so that
                // Completed is still set.
                SetContext(Service.CopyClientContext(e.Result));
            }
            catch (SoapException soapException)
            {
                // Faults the parser reads into ErrorInfo are not shown here; only faults it cannot
                // parse are logged and shown.
                var parser = new SoapExceptionParser(soapException);
                if (parser.ErrorInfo == null)
                {
                    Program.LogAndShowExeption(soapException);
                }
            }
            catch (Exception ex)
            {
                Program.LogAndShowExeption(ex);
            }

            Debug.Assert(IsValidLogin || Settings.Default.QuickMode);
            // Reached on success and on every caught failure; IsValidLogin tells the caller
            // whether login worked.
            Completed = true;
        }

        /// <summary>
        /// ClientId and Role are stored before the checks, so a client of 0 or the support role
        /// leaves them set while IsValidLogin stays false.
        /// </summary>
        private void SetContext(ClientContext clientContext)
        {
            SessionData.ClientContext = clientContext;
            TrackData.ClientId = clientContext.User.Client;
            TrackData.Role = clientContext.User.Role;

            if (clientContext.User.Client != 0)
            {
                TrackData.ClientName = clientContext.ClientName;
                if (clientContext.User.Role == 3)
                {
                    throw new ApplicationException(Resources.CantLoginRoleSupport);
                }
                IsValidLogin = true;
                new UserRights(clientContext);
            }
        }

        /// <summary>
        /// Builds the web service URL from the returned address. If the entry URL carries an
        /// explicit port, that port replaces the one in the service URL. Settings are saved so the
        /// URL persists.
        /// </summary>
        private void SetWebServiceUrl(string tavlWsUrl)
        {
            Properties.Settings.Default.tavl_WebRef_Service = StringUtils.BuildFullUrl(tavlWsUrl, DefaultProtocol, 0, string.Empty);

            _defaultPort = StringUtils.ParsePortFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);
            if (_defaultPort != 0)
            {
                Properties.Settings.Default.tavl_WebRef_Service = StringUtils.ReplacePortInUrl(Properties.Settings.Default.tavl_WebRef_Service, _defaultPort);
            }

            Properties.Settings.Default.Save();
        }

        private void Authorize()
        {
            TrackData.UserName = _user["user"];
            TrackData.ClientCode = _user["clientcode"];

            SessionData.SetSessionData(_user["user"], _user["password"], _user["clientcode"]);
            // The handler is added on every Authorize call, including after retried URL lookups.
            SessionData.Service.EnterCompleted += Service_EnterCompleted;
            _asyncOperation = Guid.NewGuid();
            SessionData.Service.EnterAsync(_asyncOperation);
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }
    }
}
