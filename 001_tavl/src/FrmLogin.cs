/*
 * Runs the login dialog from saved settings to an authenticated session. The constructor restores
 * the recent-server list, the entry address and the client code. A login click saves them, then
 * either asks the entry service for the real web service URL or authorizes at once. The GetUrl
 * completion retries with a growing delay, stores the URL and calls Authorize, whose Enter
 * completion sets the session context and closes the dialog. _asyncOperation holds the token of
 * whichever call is pending, so Cancel can abort it.
 */
using System;
using System.Drawing;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace tavl {
    internal sealed partial class FrmLogin : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Passed to BuildFullUrl for both the entry URL and the web service URL, so an address
        /// typed without a scheme is built as http.
        /// </summary>
        private const string DefaultProtocol = "http";

        /// <summary>
        /// A boxed Guid for the pending async call. Completion handlers compare it by reference and
        /// clear it only when it matches. A non-null value is what lets Cancel try to abort.
        /// </summary>
        private object _asyncOperation;
        /// <summary>
        /// Port parsed from the entry URL in SetWebServiceUrl; 0 means the entry URL had none, and
        /// the web service URL is then left as returned.
        /// </summary>
        private int _defaultPort;
        /// <summary>
        /// Set true only by SetContext, for a non-zero client that is not in the Support role. The
        /// dialog closes with OK either way, so this flag is what tells success from running out of
        /// tries.
        /// </summary>
        internal bool IsValidLogin;
        /// <summary>
        /// The address shown when the form opened, later the last address used. A login click
        /// reorders the recent list only when the typed text differs from it.
        /// </summary>
        private string _oldServer;
        private tavl.Tavlentry.Tavlentry _tavlentry;

        /// <summary>
        /// Never changed here, so SetWebServiceUrl always copies the entry port into the web
        /// service URL.
        /// </summary>
        private bool forseEntryPort = true;
        /// <summary>
        /// Lowered by one on every Enter completion that leaves IsValidLogin false. After three
        /// failures it reaches 0 and the dialog closes.
        /// </summary>
        private short _passTries = 3; //How many retryes left to login after failed attempt

        /// <summary>
        /// Counts GetUrl failures. Starting from 1, failures one to four wait 4, 9, 16 and 25
        /// seconds before retrying; the fifth resets it to 1 and shows the error.
        /// </summary>
        private int loginRetryCount = 1;

        private static readonly Jalterex.Logging.ILog Log = Jalterex.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public FrmLogin() {
            if (Log.IsDebugEnabled) {
                Log.Debug("Login constr started.");
            }

            // Lets the form accept a transparent background colour, which FrmLogin_Load relies on
            // when a brand background image is present.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            Text = Properties.BrandResources.LoginTitle;

            Icon = Properties.BrandResources.Icon ?? Properties.Resources.jalterex_ico;

            // Creates and saves an empty list once, so every later use of ServerList, including
            // btnLogin_Click, can skip the null check.
            if (Properties.Settings.Default.ServerList == null) {
                Properties.Settings.Default.ServerList = new System.Collections.Specialized.StringCollection();
                Properties.Settings.Default.Save();
            }

            var serverList = Properties.Settings.Default.ServerList;

            var source = new AutoCompleteStringCollection();

            // Fills the dropdown and its autocomplete source in saved order. Login inserts at
            // index 0, so the most recently used address comes first.
            if ((serverList != null) && (serverList.Count > 0)) {
                foreach (var address in serverList) {
                    serverAddressComboBox.Items.Add(address);
                    source.Add(address);
                }
            }

            serverAddressComboBox.AutoCompleteCustomSource = source;

            var savedProtocol = Jalterex.Utils.StringUtils.ParseProtocolFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);

            int port = Jalterex.Utils.StringUtils.ParsePortFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);

            // Rebuilds the display address from the saved entry URL. The port is appended only
            // when it is non-zero, so a saved URL on port 8080 shows as "server:8080".
            serverAddressComboBox.Text = _oldServer = Jalterex.Utils.StringUtils.ParseServerFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry) + ((port == 0) ? "" : (":" + port));

            // Only an https scheme is shown; http is left implicit because login rebuilds the URL
            // with DefaultProtocol.
            if (savedProtocol.Equals("https")) {
                serverAddressComboBox.Text = _oldServer = "https://" + _oldServer;//Add protocol
            }

            clientCodeTextBox.Text = Properties.Settings.Default.ClientId;

            // if ws url is saved in settings - no need to show server settings panel
            if (Properties.Settings.Default.tavl_WebRef_Service.Length == 0) {
                // With no saved web service URL the panel stays open for first-time setup.
                // Otherwise it is hidden and the form shrinks by its height, the same arithmetic
                // DetailsButton_Click reverses.
                serverAddressPanel.Visible = true;
            }
            else {
                serverAddressPanel.Visible = false;
                Height -= serverAddressPanel.Height;
            }

            if (Log.IsDebugEnabled) {
                Log.Debug("Login constr OK.");
                Log.Debug("WebService server: " + _oldServer);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            if (Log.IsDebugEnabled) {
                Log.Debug("Login Cancel clicked.");
            }

            // The token may belong to either the GetUrl or the Enter call, so cancellation is sent
            // to both proxies. A failure on the session service is swallowed because the
            // application exits next anyway.
            if (_asyncOperation != null) {
                if (_tavlentry != null) {
                    _tavlentry.CancelAsync(_asyncOperation);
                }

                try {
                    if (SessionData.Service != null) {
                        SessionData.Service.CancelAsync(_asyncOperation);
                    }
                }
                catch {
                }
            }

            System.Windows.Forms.Application.Exit();
        }

        private void btnLogin_Click(object sender, System.EventArgs e) {
            // Disables the button and shows a busy cursor, then pumps messages so the change is
            // painted before the blocking work. The button is re-enabled on the failure paths or
            // in Service_EnterCompleted. The retry timer also calls this method.
            btnLogin.Enabled = false;
            Cursor = Cursors.AppStarting;
            System.Windows.Forms.Application.DoEvents();

            if (Log.IsDebugEnabled) {
                Log.Debug("Login Login button clicked.");
            }

            string newServer = serverAddressComboBox.Text.Trim();

            var serverList = Properties.Settings.Default.ServerList; //i did null check before.

            // Recent-list update. A new address goes to the top of the saved list and, once it
            // exceeds 10, the eleventh entry is dropped. A known address is moved to the top,
            // while the dropdown items are only appended to.
            if (!newServer.Equals(_oldServer) && !string.IsNullOrEmpty(newServer)) {
                _oldServer = newServer;

                if (!serverList.Contains(newServer)) {
                    serverList.Insert(0, newServer);
                    serverAddressComboBox.Items.Add(newServer);

                    if (serverList.Count > 10) {
                        serverList.RemoveAt(10);
                    }
                }
                else {
                    serverList.Remove(newServer);
                    serverList.Insert(0, newServer);
                }
            }

            // The entry URL and client code are saved before any network call, so they persist
            // even if this attempt fails.
            Properties.Settings.Default.tavl_Tavlentry_Tavlentry = Jalterex.Utils.StringUtils.BuildFullUrl(newServer, DefaultProtocol, 0, Properties.Settings.Default.DefaultTavEntryVirtualUrl);

            Properties.Settings.Default.ClientId = clientCodeTextBox.Text;

            Properties.Settings.Default.Save();

            try {
                if (Properties.Settings.Default.DynamicUrl) {
                    Log.Debug("Connecting to tavlentry: " + Properties.Settings.Default.tavl_Tavlentry_Tavlentry);

                    _tavlentry = new tavl.Tavlentry.Tavlentry();

                    _tavlentry.GetUrlCompleted += tavlentry_GetUrlCompleted;

                    // Adds ValidateRemoteCertificate to the process-wide validation callback, so
                    // it applies to every HTTPS request the process makes.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

                    _tavlentry.Credentials = CredentialCache.DefaultCredentials;

                    // Either the configured proxy, with optional explicit credentials, or the
                    // system default proxy using the logged-on user's credentials.
                    if (AppConfig.Default.UseCustomProxyServer) {
                        _tavlentry.Proxy = new WebProxy(AppConfig.Default.CustomProxyServerAddress, AppConfig.Default.CustomProxyServerPort);

                        if (AppConfig.Default.CustomProxyServerReqAuth) {
                            _tavlentry.Proxy.Credentials = new NetworkCredential(AppConfig.Default.CustomProxyServerUserName, AppConfig.Default.CustomProxyServerPassword);
                        }
                    }
                    else {
                        _tavlentry.Proxy = WebRequest.DefaultWebProxy;

                        if (_tavlentry.Proxy != null) {
                            _tavlentry.Proxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                    }

                    if (Log.IsDebugEnabled) {
                        if (_tavlentry.Proxy != null) {
                            // Debug-only check that logs the proxy only when the entry URL really
                            // goes through it: not bypassed, and resolved to a different address.
                            var uri = new System.Uri(_tavlentry.Url);
                            var proxy = _tavlentry.Proxy.GetProxy(uri);

                            if (!_tavlentry.Proxy.IsBypassed(uri) && uri.ToString() != proxy.ToString()) {
                                Log.DebugFormat("Tavlentry webservice goes through proxy: {0}.", proxy);
                            }
                        }
                    }

                    Log.Debug("Getting webservice url");

                    // A fresh token for this call; the completion handler clears it once the call
                    // finishes.
                    _asyncOperation = System.Guid.NewGuid();

                    _tavlentry.GetUrlAsync(System.Windows.Forms.Application.ProductVersion, Properties.Settings.Default.ClientId, _asyncOperation);
                }
                else {
                    Authorize();
                }
            }
            catch (System.Exception exc) {
                // Only synchronous failures land here, such as a bad URL or proxy setup; failures
                // of the async call itself arrive in tavlentry_GetUrlCompleted.
                Program.LogAndShowExeption(exc);

                Cursor = Cursors.Default;
                btnLogin.Enabled = true;
            }
        }

        private void tavlentry_GetUrlCompleted(object sender, tavl.Tavlentry.GetUrlCompletedEventArgs e) {
            try {
                // Compares the boxed Guid by reference, so only the completion of the latest call
                // clears the token.
                if (e.UserState == _asyncOperation) {
                    _asyncOperation = null;
                }

                if (e.Error != null) { //Errors returned by the server (exceptions thrown if http error code, etc...)
                    // On the fifth failure the original error is rethrown into the catch below and
                    // the count is reset for the next manual attempt.
                    if (loginRetryCount >= 5) {
                        loginRetryCount = 1;

                        throw e.Error;
                    }

                    loginRetryCount++;

                    Log.Error(e.Error);

                    // Delay is the square of the new count in seconds: after the first failure the
                    // count becomes 2, giving 4000 ms.
                    var retryTimer = new System.Windows.Forms.Timer { Interval = 1000 * (int)Math.Pow(loginRetryCount, 2) };
                    // One-shot timer: it stops and disposes itself, then repeats the whole login
                    // click, which builds a new proxy and token. The button stays disabled while
                    // waiting.
                    retryTimer.Tick += (s, a) => { retryTimer.Stop(); retryTimer.Dispose(); btnLogin_Click(btnLogin, new System.EventArgs()); };
                    retryTimer.Start();

                    return;
                }

                if (e.Cancelled) {
                    if (Log.IsDebugEnabled) {
                        Log.Debug("Webservice request cancelled by user.");
                    }
                }
                else {
                    // The URL must be stored in settings before Authorize starts the Enter call.
                    loginRetryCount = 1;

                    SetWebServiceUrl(e.Result); //service real ws url

                    Authorize();
                }
            }
            catch (System.Exception exc) {
                // Prefers e.Error, so when the retry limit is hit the server's original exception
                // is shown.
                Program.LogAndShowExeption(e.Error ?? exc);

                Cursor = Cursors.Default;
                btnLogin.Enabled = true;
            }
        }

        private void Service_EnterCompleted(object sender, WebRef.EnterCompletedEventArgs e) {
            try {
                if (e.UserState == _asyncOperation) {
                    _asyncOperation = null;
                }

                if (e.Error != null) { //Errors returned by the server (exceptions thrown if http error code, etc...)
                    // Rethrown so a SOAP fault reaches the parsing branch below and any other
                    // error reaches the generic one.
                    throw e.Error;
                }

                if (e.Cancelled) {
                    if (Log.IsDebugEnabled) {
                        Log.Debug("Webservice request cancelled by user.");
                    }
                }
                else {
                    // SetContext can throw for the Support role; that exception is caught by the
                    // general handler below and the attempt counts as failed.
                    SetContext(Service.CopyClientContext(e.Result));
                }
            }
            catch (System.Web.Services.Protocols.SoapException exc) {
                var parsedException = new Telleza.SoapUtilities.SoapExceptionParser(exc);

                // Without parsable error details the raw fault is shown. LoginFailed messages that
                // match three known texts are swapped for localized ones; any other LoginFailed
                // text is shown as sent.
                if (parsedException.ErrorInfo == null) {
                    Program.LogAndShowExeption(exc);
                }
                else {
                    string message;
                    bool link = false;
                    string title;

                    if (parsedException.ErrorInfo.ErrorCode == "LoginFailed") {
                        message = parsedException.ErrorInfo.ErrorMessage;

                        if (message.Equals("Requested feature is disabled.", System.StringComparison.InvariantCultureIgnoreCase)) {
                            message = Properties.Resources.RequestedFeatureDisabled;
                        }
                        else if (message.Equals("Failed to authenticate user in web service", System.StringComparison.InvariantCultureIgnoreCase)) {
                            message = Properties.Resources.NotAuthenticatedInWebService;
                        }
                        else if (message.Equals("Demo client has expired.", System.StringComparison.InvariantCultureIgnoreCase)) {
                            message = Properties.Resources.DemoAcountHasExpired;
                            // Only the expired-demo case uses the notification caption and
                            // information icon instead of the error style.
                            link = true;
                        }

                        title = "Login error: ";
                    }
                    else {
                        // Non-login error codes are formatted through the ErrorCode resource with
                        // the message, a newline and the code.
                        message = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ErrorCode, parsedException.ErrorInfo.ErrorMessage, Environment.NewLine, parsedException.ErrorInfo.ErrorCode);
                        title = "Error while trying to Login: ";
                    }

                    Log.Info(title, exc);

                    if (link) {
                        Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, message, Properties.Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else {
                        Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception exc) {
                Program.LogAndShowExeption(exc);
            }

            // Reached on every path, so any failure, including a cancelled call, clears the
            // password and uses up one try.
            if (!IsValidLogin) {
                if (Log.IsDebugEnabled) {
                    Log.Debug("Bad login.");
                }

                txtPass.Clear();
                Refresh();
                txtPass.Focus();
                _passTries -= 1;
            }

            Cursor = Cursors.Default;
            btnLogin.Enabled = true;

            // Closes with OK both on success and once the tries run out.
            if (IsValidLogin || _passTries < 1) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void SetContext(Telleza.Common.ClientContext clientContext) {
            // Session and tracking data are written before any check, so they are set even when
            // the login is rejected below.
            SessionData.ClientContext = clientContext;
            Telleza.Common.Track.TrackData.ClientId = clientContext.User.Client;
            Telleza.Common.Track.TrackData.Role = clientContext.User.Role;

            // A User.Client of 0 leaves IsValidLogin false, and the caller counts it as a failed
            // try.
            if (clientContext.User.Client != 0) {
                Telleza.Common.Track.TrackData.ClientName = clientContext.ClientName;

                if (clientContext.User.Role == (int)Telleza.Common.UserRole.Support) {
                    // Thrown before IsValidLogin is set, so Support users cannot finish logging
                    // in.
                    throw new System.ApplicationException(Properties.Resources.CantLoginRoleSupport);
                }

                IsValidLogin = true;

                // Constructed only for what its constructor does; the instance is not kept.
                new Telleza.Common.UserRights(clientContext);
            }
        }

        private void SetWebServiceUrl(string tavlWsUrl) {
            Log.Debug("Webservice url get OK");
            Log.Debug("Got TAvl WS URL: " + tavlWsUrl);

            // Built from the returned value with no virtual path. A zero port here keeps any port
            // the returned value already carries.
            Properties.Settings.Default.tavl_WebRef_Service = Jalterex.Utils.StringUtils.BuildFullUrl(tavlWsUrl, DefaultProtocol, 0, string.Empty); //Webservice url may be shown without port. Entry URL it may contain port. This is real url from service remote service url.

            /* Start Prepare and replace webservice URL with entry URL */
            if (forseEntryPort) { //If uses getUrl. i can't use tavlentryWebservice.Proxy because webserviec returns only services actual url with out protocol and port. With out tavlentryWebservice.Proxy port replace function will not operate.
                _defaultPort = Jalterex.Utils.StringUtils.ParsePortFromUrl(Properties.Settings.Default.tavl_Tavlentry_Tavlentry);

                if (_defaultPort != 0) {
                    // Copies the entry port: an entry URL on port 8443 puts 8443 into the web
                    // service URL too.
                    Properties.Settings.Default.tavl_WebRef_Service = Jalterex.Utils.StringUtils.ReplacePortInUrl(Properties.Settings.Default.tavl_WebRef_Service, _defaultPort);
                }
            }
            /* End Prepare and replace webservice URL with entry URL */

            Properties.Settings.Default.Save();
            Log.DebugFormat("Full TAvl WS URL now is: {0}.", Properties.Settings.Default.tavl_WebRef_Service);
        }

        private void Authorize() {
            if (Log.IsDebugEnabled) {
                Log.Debug("Begin authorize user...");
            }

            // Username, password and client code are taken from the text boxes at this moment and
            // handed to the session before the service is used.
            Telleza.Common.Track.TrackData.UserName = txtUser.Text;
            Telleza.Common.Track.TrackData.ClientCode = clientCodeTextBox.Text;
            SessionData.SetSessionData(txtUser.Text, txtPass.Text, clientCodeTextBox.Text);

            try {
                if (Log.IsInfoEnabled) {
                    // The Version call is made only to log it when info logging is on; any failure
                    // is ignored so it cannot block login.
                    Log.InfoFormat("WebService version = {0}.", SessionData.Service.Version());
                }
            }
            catch {
            }

            // The handler must be attached before EnterAsync starts, or the completion would be
            // missed.
            SessionData.Service.EnterCompleted += Service_EnterCompleted;

            _asyncOperation = System.Guid.NewGuid();
            SessionData.Service.EnterAsync(_asyncOperation);

            if (Log.IsDebugEnabled) {
                Log.Debug("Login checked.");
            }
        }

        private void FrmLogin_Load(object sender, System.EventArgs e) {
            if (Log.IsDebugEnabled) {
                Log.Debug("Loading Login form...");
            }

            // try to set different background image
            var bgImage = Properties.BrandResources.LoginBackgroundImage;

            // A brand background image makes the containers and labels transparent so the image
            // shows through.
            if (bgImage != null) {
                BackgroundImage = bgImage;
                BackgroundImageLayout = Properties.BrandResources.LoginBackgroundImageLayout;

                // adjusting different background styles
                groupBox1.BackColor = Color.Transparent;
                serverAddressPanel.BackColor = Color.Transparent;                

                label1.BackColor = Color.Transparent;
                label2.BackColor = Color.Transparent;                
                label3.BackColor = Color.Transparent;
                label4.BackColor = Color.Transparent;
                label5.BackColor = Color.Transparent;
            }

            // Offers only the cultures this assembly is localized for. Each is shown by its native
            // name, and its Name is the stored value.
            Jalterex.Localization.LocalizedCultureCollection localizedCultures = new Jalterex.Localization.LocalizedCultureCollection(System.Reflection.Assembly.GetExecutingAssembly());

            languageComboBox.DataSource = localizedCultures;
            languageComboBox.DisplayMember = "NativeName";
            languageComboBox.ValueMember = "Name";

            var selectedCulture = new System.Globalization.CultureInfo(AppConfig.Default.UICulture);

            System.Globalization.CultureInfo culture = null;

            // Fallback order is the configured culture, its parent, the current UI culture, then
            // its parent. For example, a configured "de-AT" with only "de" localized selects "de".
            // If none match, the default selection is kept.
            if (localizedCultures.Contains(selectedCulture)) {
                culture = selectedCulture;
            }
            else if (localizedCultures.Contains(selectedCulture.Parent)) {
                culture = selectedCulture.Parent;
            }
            else if (localizedCultures.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture)) {
                culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            }
            else if (localizedCultures.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture.Parent)) {
                culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent;
            }

            if (culture != null) {
                languageComboBox.SelectedValue = culture.Name;
            }

            Activate();

            if (Log.IsDebugEnabled) {
                Log.Debug("Login form OK.");
            }
        }

        private void DetailsButton_Click(object sender, System.EventArgs e) {
            // The height is adjusted before the visibility flips, keeping the form size in step
            // with the constructor's initial shrink.
            if (serverAddressPanel.Visible) {
                detailsButton.Text = Properties.Resources.Expand;
                Height -= serverAddressPanel.Height;
            }
            else {
                detailsButton.Text = Properties.Resources.Collapse;
                Height += serverAddressPanel.Height;
            }

            serverAddressPanel.Visible = !serverAddressPanel.Visible;
        }

        private void languageComboBox_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // SelectionChangeCommitted fires only for a user's choice, so the programmatic
            // selection in FrmLogin_Load is not saved.
            AppConfig.Default.UICulture = languageComboBox.SelectedValue.ToString();
            AppConfig.Default.Save();
        }

        private void TextBox_Enter(object sender, System.EventArgs e) {
            // The cast holds because this handler is attached only to the three text boxes.
            // Selecting all the text lets typing replace it.
            var tb = (TextBox)sender;

            tb.Select(0, tb.Text.Length);
        }

        private void connectionSettingsButton_Click(object sender, EventArgs e) {
            var form = new ProxySettingsForm();

            // Shown modally over this dialog, so login cannot proceed while it is open.
            form.ShowDialog(this);
        }

        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors) {
            // A missing IgnoreSslErrors setting converts to false. When it is true, every
            // certificate is accepted; otherwise only certificates with no policy errors pass.
            if (Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IgnoreSslErrors"])) {
                return true;
            }

            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
