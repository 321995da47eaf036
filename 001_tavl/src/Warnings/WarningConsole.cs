/*
 * Shows a tool window that lists console warnings from the session web service in a grid, with a
 * details panel, map display, confirmation and optional polling. Three service calls feed it: a
 * date-range read, a read of new warnings on a timer, and a per-warning details read whose results
 * build up in a second DataSet. Each read either becomes the first DataSet or is merged into it,
 * with the primary keys set by ApplyConsoleWarningRelations. Moving the grid selection clears the
 * map, then fetches or shows the matching details. The warning configuration response sets the
 * refresh rate, what happens on new warnings, extra visible warning types and row colors.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Media;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Globalization;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Mapping;
using telleza;

#endregion

namespace tavl.Warnings
{
    public class WarningConsole : XtraForm
    {
        #region Constants

        /// <summary>
        /// Warning type id that gets special handling. New warnings of this type have their details
        /// fetched at once, and once those details arrive, a pushpin for the warning's message is
        /// placed on the map.
        /// </summary>
        private const int SpecialSymbolWarningTypeId = 6;

        /// <summary>
        /// Row filter for the grid and the balloon: rows for the selected client plus rows with no
        /// client. WarningListFilter fills in the client id.
        /// </summary>
        private const string WarningListFilterFormat = "clientId = {0} OR clientId IS NULL";

        #endregion

        #region Static fields and constructors

        private static readonly ILog Log = LogManager.GetLogger(typeof (WarningConsole));

        /// <summary>
        /// Single shared console returned by Instance. It is replaced once the form has been
        /// disposed.
        /// </summary>
        private static WarningConsole _instance;

        #endregion

        #region Instance fields

        /// <summary>
        /// Binds the grid to the ConsoleWarning table of _warningList. It is created once, on the
        /// first non-empty load, and its CurrentChanged handler drives the details and the map.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Every loaded warning. The first response is kept as this DataSet and later responses are
        /// merged into it by WarningId.
        /// </summary>
        private DataSet _warningList;
        private readonly WarningConsoleGeofenceDetailsPanel _geofencingDetailsPanel;
        private readonly WarningConsoleDetailsPanel _defaultDetailsPanel;
        /// <summary>
        /// Cache of details responses, merged by key as each warning's details arrive. A warning
        /// whose row is missing here has not had its details read yet, which is what the bold row
        /// style checks.
        /// </summary>
        private DataSet _detailsDataSet;
        /// <summary>
        /// Positioned on the selected warning's details row and shared with both details panels.
        /// </summary>
        private BindingSource _detailsBindingSource;
        /// <summary>
        /// Created lazily on the first geofence display and reads zones from _detailsDataSet.
        /// </summary>
        private ZoneDataSource _zoneDataSource;
        /// <summary>
        /// Id of the single pushpin this console last added to the map, or -1 when there is none.
        /// </summary>
        private int _currentPushpinId = -1;
        private bool _configurationEnabled;
        /// <summary>
        /// Polling interval in milliseconds: the configured RefreshRate times 1000. Zero means no
        /// polling.
        /// </summary>
        private int _refreshRate;
        /// <summary>
        /// Reaction to new warnings: 1 plays a sound, 2 shows a balloon, 3 does both, and any other
        /// value does neither.
        /// </summary>
        private int _actionOnNew;
        /// <summary>
        /// When true, polling keeps running while the console is hidden. When false, the timer runs
        /// only while the form is visible.
        /// </summary>
        private bool _refreshAllways;
        /// <summary>
        /// WarningTypeIds from WARNINGTYPE rows with Restrict = 0, read only for admins.
        /// WarningListFilter ORs them into the grid filter.
        /// </summary>
        private List<int> _restrictedWarningTypes;
        /// <summary>
        /// Color names per warning type, taken from configuration parameters. They override the
        /// built-in default colors in the cell drawing handler.
        /// </summary>
        private Dictionary<WarningType, string> _warningTypeColors;

        #endregion

        #region Constructors and destructors

        public WarningConsole()
        {
            // The toolbar dates must exist before any read, because ReadListAsync takes its range
            // from them.
            InitializeComponent();
            InitializeToolStrip();

            VisibleChanged += OnWarningConsoleVisibleChanged;
            Shown += OnWarningConsoleShown;

            HideClientColumn();

            // The four completion handlers are attached to the shared service object here and
            // detached in Dispose, so callbacks never reach a disposed console.
            SessionData.Service.GetConsoleWarningsByDateCompleted +=
                Service_GetConsoleWarningsByDateCompleted;
            SessionData.Service.GetConsoleWarningDetailsCompleted +=
                Service_GetConsoleWarningDetailsCompleted;
            SessionData.Service.GetClientConsoleWarningsCompleted +=
                Service_GetClientConsoleWarningsCompleted;
            SessionData.Service.GetWarningConfigurationCompleted +=
                Service_GetWarningConfigurationCompleted;

            _geofencingDetailsPanel = new WarningConsoleGeofenceDetailsPanel();
            _defaultDetailsPanel = new WarningConsoleDetailsPanel();

            MainForm.Instance.SelectedClientChanged += OnMainFormSelectedClientChanged;

            // No list is bound yet, so this starts with both Show on map and Confirm disabled.
            CheckEnabledToolBarButtons();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after the details for the selected warning have been shown.
        /// </summary>
        public event EventHandler PositionChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Lazily creates the console and creates a fresh one after the previous form was disposed.
        /// A closed window therefore comes back as a new instance with empty lists.
        /// </summary>
        public static WarningConsole Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new WarningConsole();
                }
                return _instance;
            }
        }

        #endregion

        #region Methods

        private void InitializeToolStrip()
        {
            // Default range covers today. For example, on a given day it runs from 00:00:00 to
            // 23:59:59, because adding one day and subtracting one second lands on the last second
            // of today.
            fromBarEditItem.EditValue = DateTime.Now.Date;
            toBarEditItem.EditValue = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>
        /// Asks the service for new warnings for the current client, outside the timer schedule.
        /// </summary>
        public void ReadNewWarnings()
        {
            ReadNewListAsync();
        }

        public void ReadWarningsByDate()
        {
            // Clears the rows but keeps the same DataSet, so the existing binding source stays
            // attached and the date-range result is merged into an empty table.
            if (_warningList != null)
            {
                _warningList.Clear();
            }
            ReadListAsync();
        }

        #endregion

        #region Eventhandling

        private void Service_GetWarningConfigurationCompleted(object sender,
            tavl.WebRef.GetWarningConfigurationCompletedEventArgs e)
        {
            // The pending operation is removed first, so the main form's list of running calls
            // stays correct even when the error branch throws.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                throw e.Error;
            }
            if (e.Cancelled)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("GetWarningConfigurationAsync request cancelled by user.");
                }
                return;
            }

            DataSet dataSet = e.Result;
            if (dataSet == null) return;

            // Settings are applied only when the WarningConfiguration table has exactly one row.
            // Otherwise the response changes nothing.
            if (dataSet.Tables["WarningConfiguration"] != null &&
                dataSet.Tables["WarningConfiguration"].Rows.Count == 1)
            {
                bool configurationEnabled =
                    Convert.ToBoolean(dataSet.Tables["WarningConfiguration"].Rows[0]["Enabled"],
                        CultureInfo.InvariantCulture);
                // The configured refresh rate is in seconds and is scaled to milliseconds for the
                // timer. For example, 30 becomes 30000.
                int refreshRates =
                    Convert.ToInt16(dataSet.Tables["WarningConfiguration"].Rows[0]["RefreshRate"],
                        CultureInfo.InvariantCulture)*1000;
                int actionOnNew =
                    Convert.ToInt16(dataSet.Tables["WarningConfiguration"].Rows[0]["OnNew"],
                        CultureInfo.InvariantCulture);
                bool refreshAllways =
                    Convert.ToBoolean(dataSet.Tables["WarningConfiguration"].Rows[0]["Allways"],
                        CultureInfo.InvariantCulture);

                // Only these four scalar settings decide whether the timer is reset. Restricted
                // types and colors are reloaded on every response without touching the timer.
                bool isChanged = _configurationEnabled != configurationEnabled ||
                                 _refreshRate != refreshRates ||
                                 _actionOnNew != actionOnNew ||
                                 _refreshAllways != refreshAllways;

                _configurationEnabled = configurationEnabled;
                _refreshRate = refreshRates;
                _actionOnNew = actionOnNew;
                _refreshAllways = refreshAllways;

                if (SessionData.ClientContext.User.IsAdmin() &&
                    dataSet.Tables.Contains("WARNINGTYPE"))
                {
                    _restrictedWarningTypes = new List<int>();
                    // Collected only for admins. For other users the list keeps its previous
                    // value, which is null unless it was set earlier.
                    DataRow[] typeRows = dataSet.Tables["WARNINGTYPE"].Select("Restrict = 0");
                    foreach (DataRow typeRow in typeRows)
                    {
                        _restrictedWarningTypes.Add((int) typeRow["WarningTypeId"]);
                    }
                }

                if (dataSet.Tables.Contains("PARAMETER"))
                {
                    // Matches parameter names that carry a one- or two-digit type id. For example,
                    // "WarningType_12.ForeColor" gives id 12, and that row's ParamValue becomes
                    // the color name for WarningType 12.
                    var regex =
                        new System.Text.RegularExpressions.Regex(
                            @"WarningType_(?<warningtypeid>\d{1,2}).ForeColor",
                            System.Text.RegularExpressions.RegexOptions.Compiled |
                            System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                    _warningTypeColors = new Dictionary<WarningType, string>();

                    foreach (DataRow parameterRow in dataSet.Tables["PARAMETER"].Rows)
                    {
                        string parameterName = parameterRow["Name"].ToString();
                        System.Text.RegularExpressions.Match m = regex.Match(parameterName);
                        if (m.Success)
                        {
                            int warningTypeId = int.Parse(m.Groups["warningtypeid"].Value);
                            // Dictionary.Add throws if two parameter names yield the same type id.
                            _warningTypeColors.Add(
                                (WarningType) warningTypeId,
                                parameterRow["ParamValue"].ToString());
                        }
                    }
                }


                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat(
                        "Configuration preferences:{4}Enabled={0},{4}RefreshRate={1},{4}OnNew={2},{4}Allways={3}",
                        _configurationEnabled,
                        _refreshRate,
                        _actionOnNew,
                        _refreshAllways,
                        Environment.NewLine);
                }

                // Calling SetTimer only on change avoids restarting polling and issuing an extra
                // read each time an unchanged configuration arrives.
                if (isChanged)
                {
                    SetTimer();
                }
            }
        }

        /// <summary>
        /// Applies the polling settings. The timer is never started here directly: it is disabled
        /// and given its interval, and it is switched on when the ReadNewListAsync response comes
        /// back. For example, with polling enabled, a 30000 ms rate, the form hidden and
        /// _refreshAllways false, the timer stays off and no read is made until
        /// OnWarningConsoleVisibleChanged starts it.
        /// </summary>
        private void SetTimer()
        {
            if (_configurationEnabled)
            {
                // Polling needs either a selected client (ClientId other than -1) or an admin
                // user. Otherwise a running timer is stopped.
                if (TrackData.ClientId != -1 || SessionData.ClientContext.User.IsAdmin())
                {
                    if (_refreshRate == 0)
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Timer stopped. Refresh rate {0}", _refreshRate);
                        }
                        refreshTimer.Stop();
                    }
                    else
                    {
                        refreshTimer.Enabled = false;
                        refreshTimer.Interval = _refreshRate;
                        // This is true when _refreshAllways is set or the form is visible.
                        if (_refreshAllways || (Visible && !_refreshAllways))
                        {
                            ReadNewListAsync();
                        }
                    }
                }
                else
                {
                    if (refreshTimer.Enabled)
                    {
                        refreshTimer.Stop();
                    }
                }
            }
            else
            {
                if (refreshTimer.Enabled)
                {
                    refreshTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call does not cause a null call.
        /// </summary>
        protected virtual void OnPositionChanged(EventArgs e)
        {
            EventHandler handler = PositionChanged;
            if (handler != null) handler(this, e);
        }

        private void ReadListAsync()
        {
            // Both bounds are marked as local time before being sent, and the same values are kept
            // in the UserState for the completion log.
            DateTime from = Convert.ToDateTime(fromBarEditItem.EditValue).SpecifyLocal();
            DateTime to = Convert.ToDateTime(toBarEditItem.EditValue).SpecifyLocal();

            // The UserState is both the request token and the entry in the main form's list of
            // running operations. The completion handler removes it with e.UserState.
            var task = new UserState("GetConsoleWarningsByDateAsync", new object[] {from, to});
            SessionData.Service.GetConsoleWarningsByDateAsync(TrackData.ClientId, from, to, task);
            MainForm.Instance.AddAsyncOperation(task);

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Read warning list from date {0}, to date {1}.", from, to);
            }
        }

        /// <summary>
        /// Handles the date-range response. Errors are rethrown, cancellation is only logged, and a
        /// result is merged through ReadListCompleted.
        /// </summary>
        private void Service_GetConsoleWarningsByDateCompleted(object sender,
            tavl.WebRef.GetConsoleWarningsByDateCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                throw e.Error;
            }
            if (e.Cancelled)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("GetConsoleWarningsByDateAsync request cancelled by user.");
                }
                return;
            }

            ReadListCompleted(e.Result);

            if (Log.IsDebugEnabled)
            {
                var userState = e.UserState as UserState;
                if (userState != null)
                {
                    Log.DebugFormat(
                        "Warning list by date ({0}-{1}) received. Count {2}.",
                        userState.TaskArgs[0], userState.TaskArgs[1],
                        e.Result.Tables[0].Rows.Count);
                }
            }
        }

        /// <summary>
        /// Merges a date-range result into the list. Unlike ReadNewListCompleted, it runs even for
        /// an empty result, so the list, buttons and details are refreshed either way.
        /// </summary>
        private void ReadListCompleted(DataSet dataSet)
        {
            // The CurrentChanged handler is detached while the data is swapped or merged and
            // attached again afterwards. This keeps the merge's own position changes from clearing
            // the map or requesting details partway through.
            if (_bindingSource != null)
            {
                _bindingSource.CurrentChanged -= OnBindingSourceCurrentChanged;
            }

            if (_warningList == null)
            {
                _warningList = dataSet;
                // Primary keys must be set before the binding source is built, because the later
                // Merge calls and Rows.Find lookups match rows by WarningId.
                ApplyConsoleWarningRelations(ref _warningList);
                _bindingSource = new BindingSource(_warningList, "ConsoleWarning");
                SetWarningListFilter();
                warningsGridControl.DataSource = _bindingSource;
            }
            else
            {
                ApplyConsoleWarningRelations(ref dataSet);
                // With preserveChanges false, incoming rows overwrite local values for the same
                // key. AddWithKey adds any columns or keys that are missing from the existing
                // schema.
                _warningList.Merge(dataSet, false, MissingSchemaAction.AddWithKey);
            }

            if (_bindingSource != null)
            {
                _bindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
            }

            UpdateDetailsPosition();
            CheckEnabledToolBarButtons();
        }

        /// <summary>
        /// Called after the selection may have moved. If the selected warning's details are not
        /// cached, a request is sent and the details are shown when it completes. Otherwise they
        /// are shown at once and PositionChanged is raised.
        /// </summary>
        private void UpdateDetailsPosition()
        {
            int warningId = GetCurrentWarningId();
            if (warningId != -1 && (_detailsDataSet == null ||
                _detailsDataSet.Tables["ConsoleWarning"].Rows.Find(warningId) == null))
            {
                // The cache check uses the WarningId primary key on the details ConsoleWarning
                // table, which ApplyConsoleWarningRelations sets.
                ReadItemDetailsAsync(warningId);
            }
            else
            {
                ShowCurrentWarningDetails();
                OnPositionChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Overload that requests details for the selected warning and does nothing when no row is
        /// selected.
        /// </summary>
        private void ReadItemDetailsAsync()
        {
            int warningId = GetCurrentWarningId();
            if (warningId != -1)
            {
                ReadItemDetailsAsync(warningId);
            }
        }

        private void ReadItemDetailsAsync(int warningId)
        {
            var task = new UserState("GetConsoleWarningDetailsAsync", new object[] {warningId});
            SessionData.Service.GetConsoleWarningDetailsAsync(warningId, task);
            MainForm.Instance.AddAsyncOperation(task);

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Requesting warning details. WarningId={0}.", warningId);
            }
        }

        /// <summary>
        ///   Reads warning details when GetConsoleWarningDetailsAsync request completes.
        /// </summary>
        private async void Service_GetConsoleWarningDetailsCompleted(object sender,
            tavl.WebRef.GetConsoleWarningDetailsCompletedEventArgs e)
        {
            // Like the other completion handlers, this removes the pending operation first, then
            // rethrows errors or returns on cancellation.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (e.Error != null)
            {
                throw e.Error;
            }
            if (e.Cancelled)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("GetConsoleWarningDetailsAsync request cancelled by user.");
                }
                return;
            }

            if (Log.IsDebugEnabled)
            {
                var userState = e.UserState as UserState;
                if (userState != null)
                {
                    Log.DebugFormat("Details for warning id={0} received.", userState.TaskArgs[0]);
                }
            }
            await ReadItemDetailCompleted(e.Result);
        }

        /// <summary>
        /// Adds one details response to the cache, then shows it. For the special type id, it also
        /// places a pushpin for that warning's message. It expects the response to hold the
        /// requested warning as its first ConsoleWarning row.
        /// </summary>
        private async Task ReadItemDetailCompleted(DataSet dataSet)
        {
            if (_detailsDataSet == null)
            {
                // The first response becomes the cache itself. The details binding source is
                // created only here, so both panels keep the same source for the rest of the
                // form's life.
                _detailsDataSet = dataSet;
                ApplyConsoleWarningRelations(ref _detailsDataSet);
                _detailsBindingSource = new BindingSource(_detailsDataSet, "ConsoleWarning");
            }
            else
            {
                ApplyConsoleWarningRelations(ref dataSet);
                _detailsDataSet.Merge(dataSet, false, MissingSchemaAction.AddWithKey);
            }
            ShowCurrentWarningDetails();
            OnPositionChanged(new EventArgs());

            // Reads the type from the response itself rather than from the cache, so this is the
            // warning that was just received, not the selected one.
            int warningTypeId =
                Convert.ToInt32(dataSet.Tables["ConsoleWarning"].Rows[0]["WarningTypeId"]);
            if (warningTypeId == SpecialSymbolWarningTypeId)
            {
                // The pushpin uses the list row (for MessageId and Number). If the warning is not
                // in the loaded list, no pushpin is added.
                DataRow warningRow = _warningList != null
                    ? _warningList.Tables["ConsoleWarning"].Rows.Find(
                        dataSet.Tables["ConsoleWarning"].Rows[0]["WarningId"])
                    : null;
                if (warningRow != null)
                {
                    await AddNotWorkingPushpinOnMap(warningRow);
                }
            }
        }

        /// <summary>
        /// Moves the details binding source to the selected WarningId, then picks the panel.
        /// BindingSource.Find returns -1 when the details row is absent. Before any details have
        /// arrived, the panel area is emptied.
        /// </summary>
        private void ShowCurrentWarningDetails()
        {
            int warningId = GetCurrentWarningId();
            if (warningId != -1 && _detailsBindingSource != null)
            {
                _detailsBindingSource.Position = _detailsBindingSource.Find("WarningId",
                    warningId);
            }

            if (_detailsBindingSource != null)
            {
                SetDetailsPanel();
            }
            else
            {
                SetDetailsPanel(-1);
            }
        }

        private void SetDetailsPanel()
        {
            int warningTypeId = GetCurrentWarningTypeId();
            SetDetailsPanel(warningTypeId);
        }

        /// <summary>
        /// Chooses the details panel by warning type: GeofenceEnter uses the geofence panel, -1
        /// empties the area, and every other type uses the default panel. A panel is added and
        /// bound only when it is not already shown, so reselecting warnings of the same kind leaves
        /// the control in place.
        /// </summary>
        private void SetDetailsPanel(int warningTypeId)
        {
            switch (warningTypeId)
            {
                case (int) WarningType.GeofenceEnter:
                    if (!splitContainer.Panel2.Controls.Contains(_geofencingDetailsPanel))
                    {
                        splitContainer.Panel2.Controls.Clear();
                        splitContainer.Panel2.Controls.Add(_geofencingDetailsPanel);
                        _geofencingDetailsPanel.Dock = DockStyle.Fill;
                        _geofencingDetailsPanel.SetBindingSource(_detailsBindingSource);
                    }
                    break;
                case -1:
                    splitContainer.Panel2.Controls.Clear();
                    return;
                default:
                    if (!splitContainer.Panel2.Controls.Contains(_defaultDetailsPanel))
                    {
                        splitContainer.Panel2.Controls.Clear();
                        splitContainer.Panel2.Controls.Add(_defaultDetailsPanel);
                        _defaultDetailsPanel.Dock = DockStyle.Fill;
                        _defaultDetailsPanel.SetBindingSource(_detailsBindingSource);
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts a read of new warnings. While polling is configured, the timer is switched off
        /// for the duration of the call, so ticks cannot stack requests, and the completion handler
        /// switches it back on.
        /// </summary>
        private void ReadNewListAsync()
        {
            if (_configurationEnabled && _refreshRate > 0)
            {
                refreshTimer.Enabled = false;
            }

            // This UserState overload carries no task arguments, unlike the date-range and details
            // requests.
            var task = new UserState(true);
            SessionData.Service.GetClientConsoleWarningsAsync(TrackData.ClientId, task);
            MainForm.Instance.AddAsyncOperation(task);

            if (Log.IsDebugEnabled)
            {
                Log.Debug("*** Requesting new console warnings.");
            }
        }

        /// <summary>
        /// Completion of a new-warnings read. The timer is re-enabled before anything else whenever
        /// polling is configured, independent of visibility. An error here returns without
        /// rethrowing, so polling continues on the next tick.
        /// </summary>
        private async void Service_GetClientConsoleWarningsCompleted(object sender,
            tavl.WebRef.GetClientConsoleWarningsCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            if (_configurationEnabled && _refreshRate > 0)
            {
                refreshTimer.Enabled = true;
            }

            if (e.Error != null) return;
            if (e.Cancelled)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("GetClientConsoleWarningsAsync request cancelled by user.");
                }
                return;
            }

            // The list is merged before the feedback runs, because CenterMapAndStartBlinking
            // selects a new row through the binding source.
            ReadNewListCompleted(e.Result);
            await NewWarningsUiFeedback(e.Result);

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("*** New console warnings. Count={0}.",
                    e.Result.Tables["CONSOLEWARNING"].Rows.Count);
            }
        }

        /// <summary>
        /// Merges only a non-empty new-warnings response. An empty or missing table leaves the
        /// list, selection and buttons untouched.
        /// </summary>
        private void ReadNewListCompleted(DataSet dataSet)
        {
            if (dataSet != null && dataSet.Tables.Contains("CONSOLEWARNING") &&
                dataSet.Tables["CONSOLEWARNING"].Rows.Count > 0)
            {
                if (_bindingSource != null)
                {
                    _bindingSource.CurrentChanged -= OnBindingSourceCurrentChanged;
                }

                if (_warningList == null)
                {
                    _warningList = dataSet;
                    ApplyConsoleWarningRelations(ref _warningList);
                    _bindingSource = new BindingSource(_warningList, "ConsoleWarning");
                    SetWarningListFilter();
                    warningsGridControl.DataSource = _bindingSource;
                    // On the very first load, the last row in the binding source becomes current,
                    // which places the selection on the final row of the list.
                    _bindingSource.MoveLast();
                }
                else
                {
                    int currentWarningId = GetCurrentWarningId();
                    ApplyConsoleWarningRelations(ref dataSet);
                    _warningList.Merge(dataSet, false, MissingSchemaAction.AddWithKey);
                    if (_bindingSource != null)
                    {
                        // The position is looked up again by WarningId after the merge, so the
                        // same warning stays selected wherever the new rows land.
                        _bindingSource.Position =
                            _bindingSource.Find("WarningId", currentWarningId);
                    }
                }

                if (_bindingSource != null)
                {
                    _bindingSource.CurrentChanged += OnBindingSourceCurrentChanged;
                }

                CheckEnabledToolBarButtons();
                UpdateDetailsPosition();
            }
        }

        /// <summary>
        /// WarningId of the selected row, or -1 when nothing is bound or selected. Callers treat -1
        /// as "no selection".
        /// </summary>
        private int GetCurrentWarningId()
        {
            if (_bindingSource != null && _bindingSource.Current != null)
            {
                return (int) ((DataRowView) _bindingSource.Current)["WarningId"];
            }
            return -1;
        }

        /// <summary>
        /// WarningTypeId of the selected row, or -1. SetDetailsPanel relies on that -1 to empty the
        /// panel area.
        /// </summary>
        private int GetCurrentWarningTypeId()
        {
            if (_bindingSource != null && _bindingSource.Current != null)
            {
                return (int) ((DataRowView) _bindingSource.Current)["WarningTypeId"];
            }
            return -1;
        }

        /// <summary>
        /// Clearing first keeps at most one console pushpin and one set of zones on the map.
        /// </summary>
        private async Task UpdateWarningInfoOnMap()
        {
            await ClearWarningInfoFromMap();
            await AddWarningInfoToMap();
        }

        /// <summary>
        /// Adds a pushpin for the message referenced by a list row, using cached details. Nothing
        /// is added when the row has no MessageId, the Message table or row is absent, or
        /// VectorSpeed is 255. In that last case a location-not-available box is shown instead.
        /// </summary>
        private async Task AddNotWorkingPushpinOnMap(DataRow warningRow)
        {
            if (warningRow["MessageId"] != DBNull.Value &&
                _detailsDataSet != null && _detailsDataSet.Tables.Contains("Message"))
            {
                DataRow messageRow =
                    _detailsDataSet.Tables["Message"].Rows.Find(warningRow["MessageId"]);
                if (messageRow != null)
                {
                    if ((int) messageRow["VectorSpeed"] == 255)
                    {
                        FrmMsgBox.ShowLocationNa();
                        return;
                    }

                    Pushpin pushpin = PushpinFactory.PushpinFromMessageRow(
                        messageRow, Symbol.Dyn50);
                    // Falls back to the row's Number when the factory leaves the title empty.
                    if (string.IsNullOrEmpty(pushpin.Title))
                    {
                        pushpin.Title = warningRow["Number"].ToString();
                    }

                    var gpsTime = (DateTime) messageRow["GpsTime"];
                    var displayUnitsConverter =
                        new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);

                    // The label passes "\n" as the line break, the GPS date, the time of day as
                    // 24-hour HH:mm:ss, and the speed. The speed is converted from km to the
                    // configured system and written with at most one decimal: for example, 12.34
                    // becomes "12.3". A literal "{0}" is passed as the last argument, so it goes
                    // back into the text that FormatSpeedUnits receives.
                    pushpin.Details =
                        displayUnitsConverter.FormatSpeedUnits(
                            string.Format(CultureInfo.InvariantCulture,
                                Properties.Resources.PointLabelFormatWithUnits, "\n",
                                gpsTime.ToShortDateString(),
                                DateTime.MinValue.Add(gpsTime.TimeOfDay).ToString("HH:mm:ss"),
            (int)messageRow["VectorSpeed"] == 255 ? Properties.Resources.NotAvailable
                : displayUnitsConverter.DisplayUnitsFromKm((int)messageRow["VectorSpeed"]).ToString("0.#", CultureInfo.CurrentCulture), "{0}"));
                    pushpin.BalloonState = BalloonState.Extended;
                    pushpin.Size = (SymbolSize)AppConfig.Default.MapSymbolSize;
                    pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                    // Only the id of the last added pushpin is kept, so ClearWarningInfoFromMap
                    // removes just that one.
                    _currentPushpinId = await MapsManager.Default.AddPushpinAsync(pushpin, true);
                }
            }
        }

        /// <summary>
        /// Removes this console's pushpin and resets the id, so a second call does nothing. It also
        /// clears any zones drawn through _zoneDataSource.
        /// </summary>
        private async Task ClearWarningInfoFromMap()
        {
            if (_currentPushpinId != -1)
            {
                await MapsManager.Default.ClearPushpin(_currentPushpinId);
                _currentPushpinId = -1;
            }

            if (_zoneDataSource != null)
            {
                _zoneDataSource.ClearAllZones();
            }
        }

        /// <summary>
        /// Draws the selected warning on the map. For GeofenceEnter warnings it shows the zone:
        /// RelatedData is used as the ZoneStateId key, and the ZoneId found there is drawn unless
        /// it is -1. Then it adds a pushpin for the warning's message, following the same rules as
        /// AddNotWorkingPushpinOnMap. Both parts need the details to be cached, so they draw
        /// nothing before the details response has arrived.
        /// </summary>
        private async Task AddWarningInfoToMap()
        {
            if (_bindingSource != null && _bindingSource.Current != null)
            {
                int warningTypeId = GetCurrentWarningTypeId();

                if (warningTypeId == (int) WarningType.GeofenceEnter &&
                    ((DataRowView) _bindingSource.Current)["RelatedData"] != DBNull.Value &&
                    _detailsDataSet != null && _detailsDataSet.Tables.Contains("ZoneState"))
                {
                    DataRow zoneStateRow =
                        _detailsDataSet.Tables["ZoneState"].Rows.Find(
                            ((DataRowView) _bindingSource.Current)["RelatedData"]);
                    if (zoneStateRow != null && (int) zoneStateRow["ZoneId"] != -1)
                    {
                        if (_zoneDataSource == null)
                        {
                            // Created on first use and tied to the details cache, so later merges
                            // into _detailsDataSet are visible to it.
                            _zoneDataSource = new ZoneDataSource
                            {
                                SourceDataSet = _detailsDataSet
                            };
                        }

                        _zoneDataSource.ShowOnMap((int) zoneStateRow["ZoneId"], true);
                    }
                }

                if (((DataRowView) _bindingSource.Current)["MessageId"] != DBNull.Value &&
                    _detailsDataSet != null && _detailsDataSet.Tables.Contains("Message"))
                {
                    DataRow messageRow =
                        _detailsDataSet.Tables["Message"].Rows.Find(((DataRowView) _bindingSource.Current)["MessageId"]);

                    if (messageRow != null)
                    {
                        // A VectorSpeed of 255 stops the method here with a message box. Any zone
                        // drawn just above stays on the map.
                        if ((int) messageRow["VectorSpeed"] == 255)
                        {
                            FrmMsgBox.ShowLocationNa();
                            return;
                        }

                        Pushpin pushpin = PushpinFactory.PushpinFromMessageRow(
                            messageRow, Symbol.Dyn50);
                        if (string.IsNullOrEmpty(pushpin.Title))
                        {
                            pushpin.Title =
                                ((DataRowView) _bindingSource.Current)["Number"].ToString();
                        }

                        var gpsTime = (DateTime) messageRow["GpsTime"];
                        var displayUnitsConverter =
                            new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);

                        pushpin.Details =
                            displayUnitsConverter.FormatSpeedUnits(
                                string.Format(CultureInfo.InvariantCulture,
                                    Properties.Resources.PointLabelFormatWithUnits, "\n",
                                    gpsTime.ToShortDateString(),
                                    DateTime.MinValue.Add(gpsTime.TimeOfDay).ToString("HH:mm:ss"),
                                    (int) messageRow["VectorSpeed"] == 255 ? Properties.Resources.NotAvailable
                                        : displayUnitsConverter.DisplayUnitsFromKm((int) messageRow["VectorSpeed"]).
                                              ToString("0.#", CultureInfo.CurrentCulture),
                                    "{0}"));
                        pushpin.BalloonState = BalloonState.Extended;
                        pushpin.Size = (SymbolSize)AppConfig.Default.MapSymbolSize;
                        pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                        _currentPushpinId = await MapsManager.Default.AddPushpinAsync(pushpin, true);
                    }
                }
            }
        }

        /// <summary>
        /// Gives a freshly received DataSet the keys and relations the form relies on, and it must
        /// run before a DataSet is stored or merged. Existing relations are dropped first, so
        /// applying it twice, or to a response that already carries relations, does not fail with
        /// duplicate names. Tables are optional: each key and relation is added only when its
        /// tables are present.
        /// </summary>
        private static void ApplyConsoleWarningRelations(ref DataSet dataSet)
        {
            dataSet.Relations.Clear();

            dataSet.Tables["ConsoleWarning"].PrimaryKey =
                new[] {dataSet.Tables["ConsoleWarning"].Columns["WarningId"]};

            if (dataSet.Tables.Contains("Message"))
            {
                dataSet.Tables["Message"].PrimaryKey =
                    new[] {dataSet.Tables["Message"].Columns["MessageId"]};
                // createConstraints is false for this relation only, so a warning whose MessageId
                // has no matching Message row is still accepted. The other relations add
                // constraints by default.
                dataSet.Relations.Add("MessageConsoleWarning",
                    dataSet.Tables["Message"].Columns["MessageId"],
                    dataSet.Tables["ConsoleWarning"].Columns["MessageId"], false);
            }
            if (dataSet.Tables.Contains("WarningType"))
            {
                dataSet.Tables["WarningType"].PrimaryKey =
                    new[] {dataSet.Tables["WarningType"].Columns["WarningTypeId"]};

                dataSet.Relations.Add("WarningTypeConsoleWarning",
                    dataSet.Tables["WarningType"].Columns["WarningTypeId"],
                    dataSet.Tables["ConsoleWarning"].Columns["WarningTypeId"]);
            }

            if (dataSet.Tables.Contains("ZoneState"))
            {
                dataSet.Tables["ZoneState"].PrimaryKey =
                    new[] {dataSet.Tables["ZoneState"].Columns["ZoneStateId"]};

                // The zone shape tables are linked only when both ZoneState and Zone are present.
                // Square and circle zones use ZoneId as their own key, while polygon and road
                // zones have their own id columns.
                if (dataSet.Tables.Contains("Zone"))
                {
                    dataSet.Tables["Zone"].PrimaryKey =
                        new[] {dataSet.Tables["Zone"].Columns["ZoneId"]};

                    dataSet.Relations.Add("ZoneZoneState",
                        dataSet.Tables["Zone"].Columns["ZoneId"],
                        dataSet.Tables["ZoneState"].Columns["ZoneId"]);

                    if (dataSet.Tables.Contains("SquareZone"))
                    {
                        dataSet.Tables["SquareZone"].PrimaryKey =
                            new[] {dataSet.Tables["SquareZone"].Columns["ZoneId"]};

                        dataSet.Relations.Add("ZoneSquareZone",
                            dataSet.Tables["Zone"].Columns["ZoneId"],
                            dataSet.Tables["SquareZone"].Columns["ZoneId"]);
                    }

                    if (dataSet.Tables.Contains("CircleZone"))
                    {
                        dataSet.Tables["CircleZone"].PrimaryKey =
                            new[] {dataSet.Tables["CircleZone"].Columns["ZoneId"]};

                        dataSet.Relations.Add("ZoneCircleZone",
                            dataSet.Tables["Zone"].Columns["ZoneId"],
                            dataSet.Tables["CircleZone"].Columns["ZoneId"]);
                    }

                    if (dataSet.Tables.Contains("PolygonZone"))
                    {
                        dataSet.Tables["PolygonZone"].PrimaryKey = new[]
                                                                   {
                                                                       dataSet.Tables["PolygonZone"].Columns
                                                                           ["PolygonZoneId"]
                                                                   };

                        dataSet.Relations.Add("ZonePolygonZone",
                            dataSet.Tables["Zone"].Columns["ZoneId"],
                            dataSet.Tables["PolygonZone"].Columns["ZoneId"]);
                    }

                    if (dataSet.Tables.Contains("RoadZone"))
                    {
                        dataSet.Tables["RoadZone"].PrimaryKey = new[]
                                                                {
                                                                    dataSet.Tables["RoadZone"].Columns
                                                                        ["RoadZoneId"]
                                                                };

                        dataSet.Relations.Add("ZoneRoadZone",
                            dataSet.Tables["Zone"].Columns["ZoneId"],
                            dataSet.Tables["RoadZone"].Columns["ZoneId"]);
                    }
                }
            }
        }

        /// <summary>
        /// Show on map is enabled only when the selected row has a MessageId. Confirm is enabled
        /// only when the row needs confirmation and has no ConfirmedLoginId yet. A valid warning id
        /// implies Current is non-null, which the casts below depend on.
        /// </summary>
        private void CheckEnabledToolBarButtons()
        {
            if (_bindingSource != null && _bindingSource.Current != null &&
                ((DataRowView) _bindingSource.Current)["MessageId"] != DBNull.Value)
            {
                showOnMapBarButtonItem.Enabled = true;
            }
            else
            {
                showOnMapBarButtonItem.Enabled = false;
            }

            int warningId = GetCurrentWarningId();
            if (warningId != -1 &&
                (bool) ((DataRowView) _bindingSource.Current)["Confirmation"] &&
                ((DataRowView) _bindingSource.Current)["ConfirmedLoginId"] == DBNull.Value)
            {
                confirmBarButtonItem.Enabled = true;
            }
            else
            {
                confirmBarButtonItem.Enabled = false;
            }
        }

        /// <summary>
        /// Does nothing before the first load. Called again when the selected client changes,
        /// because the filter embeds TrackData.ClientId.
        /// </summary>
        private void SetWarningListFilter()
        {
            if (_bindingSource != null)
            {
                string warningListFilter = WarningListFilter;
                _bindingSource.Filter = warningListFilter;
            }
        }

        /// <summary>
        /// Confirms the selected warning with a blocking service call, but only if it needs
        /// confirmation and is not yet confirmed. On success, the current user's id is written into
        /// the local row. That disables the button and removes the red styling without a reload. On
        /// failure the row is left unchanged.
        /// </summary>
        private void ConfirmCurrentWarning()
        {
            int warningId = GetCurrentWarningId();
            if (warningId != -1 && (bool) ((DataRowView) _bindingSource.Current)["Confirmation"] &&
                ((DataRowView) _bindingSource.Current)["ConfirmedLoginId"] == DBNull.Value)
            {
                bool confirmed = SessionData.Service.ConfirmConsoleWarning(warningId);
                if (confirmed)
                {
                    RtlAwareMessageBox.Show(this,
                        Properties.Resources.WarningWasConfirmedSuccessufuly,
                        Properties.Resources.WarningConfirmationResult,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    ((DataRowView) _bindingSource.Current)["ConfirmedLoginId"] = SessionData.ClientContext.User.Id;
                }
                else
                {
                    RtlAwareMessageBox.Show(this,
                        Properties.Resources.WarningWasNotConfirmed,
                        Properties.Resources.WarningConfirmationResult,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                CheckEnabledToolBarButtons();
            }
        }

        /// <summary>
        /// Feedback for a non-empty new-warnings response, given only while the timer is enabled.
        /// The completion handler has just re-enabled the timer when polling is configured, so a
        /// manual read with polling off produces no feedback.
        /// </summary>
        private async Task NewWarningsUiFeedback(DataSet newWarningsDataSet)
        {
            if (newWarningsDataSet != null &&
                newWarningsDataSet.Tables.Contains("CONSOLEWARNING") &&
                newWarningsDataSet.Tables["CONSOLEWARNING"].Rows.Count > 0 &&
                refreshTimer.Enabled)
            {
                // Map centering for no-data warnings depends on a user right checked on every
                // response.
                if (UserRights.GetInstance().CanUseNoDataTimeout())
                {
                    await CenterMapAndStartBlinking(newWarningsDataSet);
                }

                switch (_actionOnNew)
                {
                    case 1:
                        SoundAlert();
                        break;
                    case 2:
                        DisplayBalloon(newWarningsDataSet);
                        break;
                    case 3:
                        DisplayBalloon(newWarningsDataSet);
                        SoundAlert();
                        break;
                }

                // For each new row of the special type, its details are requested if they are not
                // cached yet. The details completion then adds that warning's pushpin. If the
                // details are already cached, the selected warning's details are shown again
                // instead.
                foreach (DataRow newWarning in newWarningsDataSet.Tables["CONSOLEWARNING"].Rows)
                {
                    if ((int) newWarning["WarningTypeId"] == SpecialSymbolWarningTypeId)
                    {
                        var warningId = Convert.ToInt32(newWarning["WarningId"]);
                        if (warningId != -1 &&
                            (_detailsDataSet == null ||
                             _detailsDataSet.Tables["ConsoleWarning"].Rows.Find(warningId) == null))
                        {
                            ReadItemDetailsAsync(warningId);
                        }
                        else
                        {
                            ShowCurrentWarningDetails();
                            OnPositionChanged(new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the NoDataTimeout warnings in a response. It selects the newest by WarningId in
        /// the grid, which also fires CurrentChanged, and draws it on the map. Then, for each such
        /// warning whose message is found in MapsManager's last object messages, it replaces the
        /// console pushpin with a Dyn49 pushpin titled with the object's Number.
        /// </summary>
        private async Task CenterMapAndStartBlinking(DataSet newWarningsDataSet)
        {
            if (newWarningsDataSet.Tables["CONSOLEWARNING"] != null &&
                newWarningsDataSet.Tables["CONSOLEWARNING"].Rows.Count > 0 &&
                MapsManager.Default.LastObjectMessages != null)
            {
                DataView warningsDataView = newWarningsDataSet.Tables["CONSOLEWARNING"].DefaultView;
                // The filter and sort are set on the response table's DefaultView. For example,
                // warnings 40 and 42 of that type yield 42 first, and 42 becomes the selected row.
                warningsDataView.RowFilter = string.Format("WarningTypeId = {0}", (int) WarningType.NoDataTimeout);
                warningsDataView.Sort = "WarningId DESC";

                if (warningsDataView.Count > 0)
                {
                    int lastWarningId = ((int) warningsDataView[0]["WarningId"]);
                    _bindingSource.Position = _bindingSource.Find("WarningId", lastWarningId);

                    await AddWarningInfoToMap();

                    foreach (DataRowView warningRow in warningsDataView)
                    {
                        DataView messagesDataView =
                            MapsManager.Default.LastObjectMessages.Tables["Message"].DefaultView;
                        messagesDataView.RowFilter = string.Format("MessageId = {0}",
                            warningRow["MessageId"]);
                        int objectId = (int) warningRow["ObjectId"];

                        if (messagesDataView.Count > 0)
                        {
                            // The console pushpin is cleared before each object pushpin is added.
                            // The new pushpin's id is not stored, so a later
                            // ClearWarningInfoFromMap does not remove it.
                            await MapsManager.Default.ClearPushpin(_currentPushpinId);

                            DataView objectsDataView =
                                MapsManager.Default.LastObjectMessages.Tables["Object"].
                                    DefaultView;
                            // Assumes the object row exists once its message was found, since
                            // objectsDataView[0] is read without a count check.
                            objectsDataView.RowFilter = string.Format("ObjectId = {0}", objectId);

                            Pushpin lastObjectPushpin =
                                PushpinFactory.PushpinFromMessageRow(
                                    messagesDataView[0].Row, Symbol.Dyn49);
                            lastObjectPushpin.Title = objectsDataView[0]["Number"].ToString();
                            lastObjectPushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
                            await MapsManager.Default.AddPushpinAsync(lastObjectPushpin, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the configured alert sound file. Any exception, such as a missing file, is shown
        /// to the user in a message box rather than propagated.
        /// </summary>
        private static void SoundAlert()
        {
            try
            {
                using (var player = new SoundPlayer())
                {
                    player.SoundLocation = Properties.Settings.Default.AlertSoundFile;
                    player.Play();
                }
            }
            catch (Exception ex)
            {
                RtlAwareMessageBox.Show(MainForm.Instance, ex.Message, Properties.Resources.Error);
            }
        }

        /// <summary>
        /// Fills the warning balloon from a new-warnings response. Only rows that pass the same
        /// filter as the grid are used, so the balloon matches what the list shows. Each entry
        /// pairs the localized type name from WarningType_&lt;id&gt; with the row's MessageText.
        /// Entries are appended if the balloon is already visible; otherwise it is filled and shown
        /// at the bottom right.
        /// </summary>
        private void DisplayBalloon(DataSet ds)
        {
            var list = new List<KeyValuePair<string, string>>();

            foreach (
                DataRow row in ds.Tables[0].Select(WarningListFilter))
            {
                CultureInfo culture = CultureInfo.InvariantCulture;
                string resName = string.Format(culture, "WarningType_{0}", row["WarningTypeId"]);
                string resValue = Properties.Resources.ResourceManager.GetString(resName);
                var mainText = new KeyValuePair<string, string>(resValue,
                    row["MessageText"].ToString());
                list.Add(mainText);
            }

            if (list.Count > 0)
            {
                if (WarningBalloon.Instance.Visible)
                {
                    WarningBalloon.Instance.AppendList(list);
                }
                else
                {
                    WarningBalloon.Instance.AddList(list);
                    WarningBalloon.Instance.ShowRightBottom();
                }
            }
        }

        /// <summary>
        /// Only admins see the client column. For other users the column is removed from the view.
        /// </summary>
        private void HideClientColumn()
        {
            if (!SessionData.ClientContext.User.IsAdmin())
            {
                defaultGridView.Columns.Remove(clientGridColumn);
            }
        }

        /// <summary>
        /// Builds the row filter. For example, with ClientId 5 and an admin with types [2, 7], it
        /// returns "clientId = 5 OR clientId IS NULL OR WarningTypeId=2 OR WarningTypeId=7".
        /// Non-admins, or an empty or null type list, get only the client part.
        /// </summary>
        private string WarningListFilter
        {
            get
            {
                string warningListFilter = string.Format(CultureInfo.InvariantCulture, WarningListFilterFormat, TrackData.ClientId);

                if (SessionData.ClientContext.User.IsAdmin() && _restrictedWarningTypes != null &&
                    _restrictedWarningTypes.Count > 0)
                {
                    var warningTypesFilterBuilder = new StringBuilder();
                    for (int i = 0; i < _restrictedWarningTypes.Count; i++)
                    {
                        warningTypesFilterBuilder.Append("WarningTypeId=").
                            Append(_restrictedWarningTypes[i]);
                        // " OR " is placed only between terms, so the last type id has no
                        // separator after it.
                        if (i + 1 < _restrictedWarningTypes.Count)
                        {
                            warningTypesFilterBuilder.Append(" OR ");
                        }
                    }
                    warningListFilter = warningListFilter + " OR " + warningTypesFilterBuilder.ToString();
                }

                return warningListFilter;
            }
        }

        #endregion

        #region Control event handling

        /// <summary>
        /// Reloads the grid from the toolbar date range, replacing the current rows.
        /// </summary>
        private void OnRefreshBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            ReadWarningsByDate();
        }

        private void OnShowOnMapBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // Redraws the selected warning's zone and pushpin. The task is not awaited by this
            // click handler.
            UpdateWarningInfoOnMap();
        }

        private void OnConfirmBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            ConfirmCurrentWarning();
        }

        private void OnDetailsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // The details button is a check-style toggle: pressed shows the panel, released
            // collapses it.
            splitContainer.Panel2Collapsed = !detailsBarButtonItem.Down;
        }

        private void OnSettingsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the configuration dialog modally and disposes it when the dialog closes.
            using (var configExplorer = new WarningConfigurationExplorer())
            {
                configExplorer.ShowDialog();
            }
        }

        private void OnDefaultGridViewDoubleClick(object sender, EventArgs e)
        {
            // Converts the mouse position to grid coordinates, so double-clicks on headers or
            // empty space are ignored and only row cells draw the warning on the map.
            GridHitInfo hitInfo =
                defaultGridView.CalcHitInfo(defaultGridView.GridControl.PointToClient(
                    Control.MousePosition));

            if (hitInfo.InRowCell)
            {
                UpdateWarningInfoOnMap();
            }
        }

        private void OnDefaultGridViewCustomDrawCell(object sender,
            RowCellCustomDrawEventArgs e)
        {
            // Styles each cell in three steps, and later steps override earlier ones. First the
            // type color: a configured name, else a built-in default for six types, else black.
            // Then bold while the warning's details are not cached. Last, red and underlined while
            // the warning awaits confirmation.
            DataRow row = defaultGridView.GetDataRow(e.RowHandle);
            if (row == null) return;
            // The data-source index is used to index _bindingSource, so the Count checks below
            // guard the lookups.
            int rowIndex = defaultGridView.GetDataSourceRowIndex(e.RowHandle);

            if (row["WarningTypeId"] is int)
            {
                var warningType = (WarningType) Convert.ToInt32(row["WarningTypeId"]);

                Color color = Color.Empty;
                if (_warningTypeColors != null && _warningTypeColors.ContainsKey(warningType))
                {
                    // Configured values are color names resolved with Color.FromName, for example
                    // "Blue".
                    color = Color.FromName(_warningTypeColors[warningType]);
                }
                else
                {
                    switch (warningType)
                    {
                        case WarningType.InputStateChange:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.InputStateChange);
                            break;
                        case WarningType.SpeedingOver:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.SpeedingOver);
                            break;
                        case WarningType.TowingDetect:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.TowingDetect);
                            break;
                        case WarningType.HarshBraking:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.HarshBraking);
                            break;
                        case WarningType.HarshCornering:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.HarshCornering);
                            break;
                        case WarningType.HarshAcceleration:
                            color =
                                Telleza.Common.WarningTypeColor.WarningForeColor(
                                    WarningType.HarshAcceleration);
                            break;
                    }
                }

                if (color != Color.Empty)
                {
                    e.Appearance.ForeColor = color;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                }
            }

            if (_bindingSource == null || _bindingSource.Count <= rowIndex ||
                _detailsDataSet == null ||
                _detailsDataSet.Tables["ConsoleWarning"].Rows.Find(
                    ((DataRowView) _bindingSource[rowIndex])["WarningId"]) == null)
            {
                // Bold also covers the case where the row index is outside the binding source or
                // no details have been loaded at all.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }

            if (_bindingSource != null && _bindingSource.Count > rowIndex &&
                (bool) ((DataRowView) _bindingSource[rowIndex])["Confirmation"] &&
                ((DataRowView) _bindingSource[rowIndex])["ConfirmedLoginId"] == DBNull.Value)
            {
                // Runs last so that red replaces any type color for rows still awaiting
                // confirmation.
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
            }
        }

        /// <summary>
        /// Replaces ids with names. A warning type is looked up as resource WarningType_&lt;id&gt;;
        /// a negative id gets an extra underscore, so -3 becomes WarningType__3. If there is no
        /// resource, the Name from the list's WarningType table is used. A client id is shown as
        /// the client's Name when exactly one client row matches, and as empty text otherwise.
        /// </summary>
        private void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == warningTypeGridColumn && e.Value != null && e.Value != DBNull.Value)
            {
                var warningType = Convert.ToInt32(e.Value);
                string unknownWarningTypeKey = warningType < 0 ? "_" + Math.Abs(warningType) : e.Value.ToString();
                string resValue = Properties.Resources.ResourceManager.GetString("WarningType_" + unknownWarningTypeKey);
                if (resValue == null)
                {
                    // Rows.Find needs the WarningType primary key set by
                    // ApplyConsoleWarningRelations, so the list's response must contain that table
                    // for this fallback.
                    DataRow row = _warningList.Tables["WarningType"].Rows.Find(e.Value);
                    if (row != null)
                    {
                        resValue = row["Name"].ToString();
                    }
                }
                e.DisplayText = resValue;
            }
            else if (e.Column == clientGridColumn && clientGridColumn.Visible &&
                     e.Value != null && e.Value != DBNull.Value)
            {
                string filter = string.Format(CultureInfo.InvariantCulture, "ClientId={0}",
                    e.Value);
                DataRow[] clientRows = MainForm.Instance.ClientDataTable.Select(filter);
                if (clientRows.Length == 1)
                {
                    e.DisplayText = clientRows[0]["Name"].ToString();
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Runs on every selection change outside the load methods. It clears the previous
        /// warning's map items, then shows or fetches details and updates the buttons.
        /// </summary>
        private async void OnBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            await ClearWarningInfoFromMap();

            UpdateDetailsPosition();
            CheckEnabledToolBarButtons();
        }

        /// <summary>
        /// Hiding the console clears its map items. With polling configured and _refreshAllways
        /// off, the timer runs only while the form is visible. When polling is not configured, each
        /// time the form becomes visible one read of new warnings is made instead.
        /// </summary>
        private async void OnWarningConsoleVisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                await ClearWarningInfoFromMap();
            }

            if (_configurationEnabled && _refreshRate > 0)
            {
                if (Visible)
                {
                    if (!_refreshAllways && !refreshTimer.Enabled)
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("WarningConsole active. Timer started.");
                        }
                        refreshTimer.Start();
                    }
                }
                else
                {
                    if (!_refreshAllways && refreshTimer.Enabled)
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("WarningConsole closed. Timer stopped.");
                        }
                        refreshTimer.Stop();
                    }
                }
            }
            else
            {
                if(Visible)
                {
                    ReadNewWarnings();
                }
            }
        }

        private void OnWarningConsoleShown(object sender, EventArgs e)
        {
            // Restores the saved splitter layout and syncs the details toggle button with the
            // restored collapsed state.
            splitContainer.SplitterDistance = AppConfig.Default.WarningConsoleSplitterDistance;
            splitContainer.Panel2Collapsed =
                AppConfig.Default.WarningConsoleDetailsPanelCollapsed;
            detailsBarButtonItem.Down = !splitContainer.Panel2Collapsed;
        }

        /// <summary>
        /// The filter embeds the selected client id, so it is rebuilt whenever the main form's
        /// client changes.
        /// </summary>
        private void OnMainFormSelectedClientChanged(object sender, EventArgs e)
        {
            HideClientColumn();
            SetWarningListFilter();
        }

        /// <summary>
        /// Each tick starts one read, and ReadNewListAsync pauses the timer until that read
        /// completes.
        /// </summary>
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            ReadNewListAsync();
        }

        /// <summary>
        /// Keeps the range ordered in the editors: choosing a from date becomes the lower limit of
        /// the to editor, and choosing a to date becomes the upper limit of the from editor.
        /// </summary>
        private void OnDateRangeBarEditItemValueChanged(object sender, EventArgs e)
        {
            DateTime from = Convert.ToDateTime(fromBarEditItem.EditValue);
            DateTime to = Convert.ToDateTime(toBarEditItem.EditValue);

            if (sender == fromBarEditItem)
            {
                toBarEditItemRepository.MinValue = from;
            }
            else
            {
                if (sender == toBarEditItem)
                {
                    fromBarEditItemRepository.MaxValue = to;
                }
            }
        }

        #endregion

        /// <summary>
        /// For column header menus only, hands the main form a list of menu items to remove, so
        /// this grid's header menu leaves them out.
        /// </summary>
        private void defaultGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Column) return;

            GridStringId[] idsToRemove = new[]
                                         {
                                             GridStringId.MenuColumnColumnCustomization,
                                             GridStringId.MenuColumnBestFit,
                                             GridStringId.MenuColumnBestFitAllColumns,
                                             GridStringId.MenuColumnRemoveColumn,
                                             GridStringId.MenuColumnSortDescending
                                         };
            MainForm.Instance.OnGridViewPopupMenuShowing(idsToRemove,
                (GridViewColumnMenu) e.Menu);
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Saves the splitter position and the collapsed state for the next OnWarningConsoleShown.
        /// It also detaches from the shared service and the main form, whose events would otherwise
        /// keep calling into this disposed instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                AppConfig.Default.WarningConsoleSplitterDistance =
                    splitContainer.SplitterDistance;
                AppConfig.Default.WarningConsoleDetailsPanelCollapsed =
                    splitContainer.Panel2Collapsed;
                AppConfig.Default.Save();

                SessionData.Service.GetConsoleWarningsByDateCompleted -=
                    Service_GetConsoleWarningsByDateCompleted;
                SessionData.Service.GetConsoleWarningDetailsCompleted -=
                    Service_GetConsoleWarningDetailsCompleted;
                SessionData.Service.GetClientConsoleWarningsCompleted -=
                    Service_GetClientConsoleWarningsCompleted;
                SessionData.Service.GetWarningConfigurationCompleted -=
                    Service_GetWarningConfigurationCompleted;
                MainForm.Instance.SelectedClientChanged -= OnMainFormSelectedClientChanged;

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code generated by designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// Polling timer. Its interval is set in SetTimer, each tick calls OnRefreshTimerTick, and
        /// it is paused during every new-warnings request.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private DevExpress.XtraGrid.GridControl warningsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView defaultGridView;
        private DevExpress.XtraGrid.Columns.GridColumn warningTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn clientGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn messageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn objectGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn createdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn emittedGridColumn;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit fromBarEditItemRepository;
        private DevExpress.XtraBars.BarEditItem fromBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarEditItem toBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit toBarEditItemRepository;
        private DevExpress.XtraBars.BarButtonItem refreshBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem showOnMapBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem confirmBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem detailsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem settingsBarButtonItem;
        private DevExpress.Utils.ImageCollection imageCollection;

        /// <summary>
        /// Builds the split layout with the grid in the left panel, the grid columns bound to the
        /// warning fields, and the toolbar with the date editors and buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningConsole));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.warningsGridControl = new DevExpress.XtraGrid.GridControl();
            this.defaultGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.warningTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.messageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.objectGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.createdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emittedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.fromBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.fromBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.toBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.toBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.refreshBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.showOnMapBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.confirmBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.detailsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.settingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBarEditItemRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBarEditItemRepository.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBarEditItemRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBarEditItemRepository.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.warningsGridControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(171)))), ((int)(((byte)(228)))));
            // 
            // warningsGridControl
            // 
            resources.ApplyResources(this.warningsGridControl, "warningsGridControl");
            this.warningsGridControl.MainView = this.defaultGridView;
            this.warningsGridControl.Name = "warningsGridControl";
            this.warningsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.defaultGridView});
            // 
            // defaultGridView
            // 
            this.defaultGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.warningTypeGridColumn,
            this.clientGridColumn,
            this.messageGridColumn,
            this.objectGridColumn,
            this.createdGridColumn,
            this.emittedGridColumn});
            this.defaultGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.defaultGridView.GridControl = this.warningsGridControl;
            this.defaultGridView.Name = "defaultGridView";
            this.defaultGridView.OptionsCustomization.AllowColumnMoving = false;
            this.defaultGridView.OptionsCustomization.AllowFilter = false;
            this.defaultGridView.OptionsCustomization.AllowGroup = false;
            this.defaultGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.defaultGridView.OptionsFilter.AllowFilterEditor = false;
            this.defaultGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.defaultGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.defaultGridView.OptionsView.ColumnAutoWidth = false;
            this.defaultGridView.OptionsView.ShowGroupPanel = false;
            this.defaultGridView.OptionsView.ShowIndicator = false;
            this.defaultGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.createdGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.defaultGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnDefaultGridViewCustomDrawCell);
            this.defaultGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.defaultGridView_PopupMenuShowing);
            this.defaultGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomColumnDisplayText);
            this.defaultGridView.DoubleClick += new System.EventHandler(this.OnDefaultGridViewDoubleClick);
            // 
            // warningTypeGridColumn
            // 
            this.warningTypeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.warningTypeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.warningTypeGridColumn, "warningTypeGridColumn");
            this.warningTypeGridColumn.FieldName = "WarningTypeId";
            this.warningTypeGridColumn.Name = "warningTypeGridColumn";
            this.warningTypeGridColumn.OptionsColumn.AllowEdit = false;
            this.warningTypeGridColumn.OptionsColumn.AllowFocus = false;
            this.warningTypeGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // clientGridColumn
            // 
            resources.ApplyResources(this.clientGridColumn, "clientGridColumn");
            this.clientGridColumn.FieldName = "ClientId";
            this.clientGridColumn.Name = "clientGridColumn";
            this.clientGridColumn.OptionsColumn.AllowEdit = false;
            this.clientGridColumn.OptionsColumn.AllowFocus = false;
            this.clientGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // messageGridColumn
            // 
            resources.ApplyResources(this.messageGridColumn, "messageGridColumn");
            this.messageGridColumn.FieldName = "MessageText";
            this.messageGridColumn.Name = "messageGridColumn";
            this.messageGridColumn.OptionsColumn.AllowEdit = false;
            this.messageGridColumn.OptionsColumn.AllowFocus = false;
            this.messageGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.messageGridColumn.OptionsColumn.ReadOnly = true;
            this.messageGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.messageGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // objectGridColumn
            // 
            resources.ApplyResources(this.objectGridColumn, "objectGridColumn");
            this.objectGridColumn.FieldName = "Number";
            this.objectGridColumn.Name = "objectGridColumn";
            this.objectGridColumn.OptionsColumn.AllowEdit = false;
            this.objectGridColumn.OptionsColumn.AllowFocus = false;
            this.objectGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // createdGridColumn
            // 
            resources.ApplyResources(this.createdGridColumn, "createdGridColumn");
            this.createdGridColumn.DisplayFormat.FormatString = "G";
            this.createdGridColumn.FieldName = "CreationTime";
            this.createdGridColumn.Name = "createdGridColumn";
            this.createdGridColumn.OptionsColumn.AllowEdit = false;
            this.createdGridColumn.OptionsColumn.AllowFocus = false;
            this.createdGridColumn.OptionsColumn.ReadOnly = true;
            this.createdGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // emittedGridColumn
            // 
            resources.ApplyResources(this.emittedGridColumn, "emittedGridColumn");
            this.emittedGridColumn.DisplayFormat.FormatString = "G";
            this.emittedGridColumn.FieldName = "SourceTime";
            this.emittedGridColumn.Name = "emittedGridColumn";
            this.emittedGridColumn.OptionsColumn.AllowEdit = false;
            this.emittedGridColumn.OptionsColumn.AllowFocus = false;
            this.emittedGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1,
            this.fromBarEditItem,
            this.toBarEditItem,
            this.refreshBarButtonItem,
            this.showOnMapBarButtonItem,
            this.confirmBarButtonItem,
            this.detailsBarButtonItem,
            this.settingsBarButtonItem});
            this.barManager.MaxItemId = 9;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1,
            this.fromBarEditItemRepository,
            this.repositoryItemDateEdit2,
            this.toBarEditItemRepository});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.fromBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.toBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showOnMapBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.confirmBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.detailsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsBarButtonItem)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // fromBarEditItem
            // 
            resources.ApplyResources(this.fromBarEditItem, "fromBarEditItem");
            this.fromBarEditItem.Edit = this.fromBarEditItemRepository;
            this.fromBarEditItem.EditValue = new System.DateTime(2013, 1, 16, 0, 0, 0, 0);
            this.fromBarEditItem.Id = 2;
            this.fromBarEditItem.Name = "fromBarEditItem";
            this.fromBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.fromBarEditItem.EditValueChanged += new System.EventHandler(this.OnDateRangeBarEditItemValueChanged);
            // 
            // fromBarEditItemRepository
            // 
            resources.ApplyResources(this.fromBarEditItemRepository, "fromBarEditItemRepository");
            this.fromBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fromBarEditItemRepository.Buttons"))))});
            this.fromBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fromBarEditItemRepository.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("fromBarEditItemRepository.Mask.MaskType")));
            this.fromBarEditItemRepository.MaxValue = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
            this.fromBarEditItemRepository.MinValue = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
            this.fromBarEditItemRepository.Name = "fromBarEditItemRepository";
            // 
            // toBarEditItem
            // 
            resources.ApplyResources(this.toBarEditItem, "toBarEditItem");
            this.toBarEditItem.Edit = this.toBarEditItemRepository;
            this.toBarEditItem.EditValue = new System.DateTime(2013, 1, 16, 23, 59, 59, 0);
            this.toBarEditItem.Id = 3;
            this.toBarEditItem.Name = "toBarEditItem";
            this.toBarEditItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.toBarEditItem.EditValueChanged += new System.EventHandler(this.OnDateRangeBarEditItemValueChanged);
            // 
            // toBarEditItemRepository
            // 
            resources.ApplyResources(this.toBarEditItemRepository, "toBarEditItemRepository");
            this.toBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("toBarEditItemRepository.Buttons"))))});
            this.toBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.toBarEditItemRepository.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("toBarEditItemRepository.Mask.MaskType")));
            this.toBarEditItemRepository.MaxValue = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
            this.toBarEditItemRepository.MinValue = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
            this.toBarEditItemRepository.Name = "toBarEditItemRepository";
            // 
            // refreshBarButtonItem
            // 
            resources.ApplyResources(this.refreshBarButtonItem, "refreshBarButtonItem");
            this.refreshBarButtonItem.Id = 4;
            this.refreshBarButtonItem.ImageIndex = 0;
            this.refreshBarButtonItem.Name = "refreshBarButtonItem";
            this.refreshBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshBarButtonItemClick);
            // 
            // showOnMapBarButtonItem
            // 
            resources.ApplyResources(this.showOnMapBarButtonItem, "showOnMapBarButtonItem");
            this.showOnMapBarButtonItem.Id = 5;
            this.showOnMapBarButtonItem.ImageIndex = 1;
            this.showOnMapBarButtonItem.Name = "showOnMapBarButtonItem";
            this.showOnMapBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowOnMapBarButtonItemClick);
            // 
            // confirmBarButtonItem
            // 
            resources.ApplyResources(this.confirmBarButtonItem, "confirmBarButtonItem");
            this.confirmBarButtonItem.Id = 6;
            this.confirmBarButtonItem.ImageIndex = 2;
            this.confirmBarButtonItem.Name = "confirmBarButtonItem";
            this.confirmBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnConfirmBarButtonItemClick);
            // 
            // detailsBarButtonItem
            // 
            this.detailsBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.detailsBarButtonItem, "detailsBarButtonItem");
            this.detailsBarButtonItem.Id = 7;
            this.detailsBarButtonItem.ImageIndex = 3;
            this.detailsBarButtonItem.Name = "detailsBarButtonItem";
            this.detailsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDetailsBarButtonItemClick);
            // 
            // settingsBarButtonItem
            // 
            resources.ApplyResources(this.settingsBarButtonItem, "settingsBarButtonItem");
            this.settingsBarButtonItem.Id = 8;
            this.settingsBarButtonItem.ImageIndex = 4;
            this.settingsBarButtonItem.Name = "settingsBarButtonItem";
            this.settingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSettingsBarButtonItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.InsertImage(tavl.Properties.Resources.Refresh, "Refresh", typeof(tavl.Properties.Resources), 0);
            this.imageCollection.Images.SetKeyName(0, "Refresh");
            this.imageCollection.Images.SetKeyName(1, "ShowOnMap");
            this.imageCollection.Images.SetKeyName(2, "Confirm");
            this.imageCollection.Images.SetKeyName(3, "Details");
            this.imageCollection.Images.SetKeyName(4, "Settings");
            // 
            // barEditItem1
            // 
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemTimeEdit1;
            this.barEditItem1.Id = 0;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTimeEdit1
            // 
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // repositoryItemDateEdit2
            // 
            resources.ApplyResources(this.repositoryItemDateEdit2, "repositoryItemDateEdit2");
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.Buttons"))))});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // WarningConsole
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "WarningConsole";
            this.ShowInTaskbar = false;
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBarEditItemRepository.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromBarEditItemRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBarEditItemRepository.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toBarEditItemRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
