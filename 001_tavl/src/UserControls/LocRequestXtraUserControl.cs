/*
 * Lets the user pick a request type, lists the matching tracked objects in a grid, and sends a
 * location or SMS request command to the checked ones. UserControl_Load copies objects from the
 * main form's object table, filtered by the module types mapped to the chosen combo index, into a
 * local table behind _source. RefreshLastReqRespTimes then starts asynchronous web-service calls
 * whose completion handlers merge the last request and response times into that table by ObjectId.
 * Buttons stay disabled while any call listed in _pendingOperations is unfinished. The request
 * button sends a synchronous command for the checked rows and refreshes the times afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.SoapUtilities;
using Telleza.Common.Track;
using tavl.Properties;
using tavl.WebRef;
using Jalterex.Logging;
using Jalterex.Windows.Forms;

namespace tavl.UserControls
{
    public partial class LocRequestXtraUserControl : XtraUserControl
    {
        static readonly ILog Log = LogManager.GetLogger(typeof(LocRequestXtraUserControl));

        /// <summary>
        /// Tracks the UserState tokens of async calls this control started; EnableOperations will
        /// not re-enable the UI until this list is empty.
        /// </summary>
        private readonly List<object> _pendingOperations = new List<object>();
        /// <summary>
        /// Wraps the table shown in the grid; it is replaced with a new table on every load and
        /// every merge of request times, and stays null until the first load finds objects.
        /// </summary>
        private BindingSource _source;
        
        /// <summary>
        /// Only these module types are offered for the SMS24 request at combo index 0.
        /// </summary>
        static readonly ModuleType[] GetSms24Modules = new[] { ModuleType.FM4XXX, ModuleType.NTCAN };
        static readonly ModuleType[] GetLocationModules = new[] {
            ModuleType.XT7XX, ModuleType.FM4XXX, ModuleType.NTCAN, ModuleType.FM125x,
            ModuleType.FM930X, ModuleType.TMT250, ModuleType.FM1100, ModuleType.X_CAN,
            ModuleType.CAN_ADAPTER, ModuleType.GH4XXX, ModuleType.FM36XX, ModuleType.FM965X,
            ModuleType.FM3XXX
        };

        /// <summary>
        /// Keys are the combo box indexes, which also drive the SmsCommand switch in
        /// requestsimpleButton_Click, so the combo items, this map and that switch must stay in the
        /// same order. Indexes 1 and 2 share one module list and differ only in the command sent.
        /// </summary>
        static readonly IDictionary<int, IList<ModuleType>> Index2ModuleTypes = new Dictionary<int, IList<ModuleType>>
        {
            { 0, GetSms24Modules },    // getSMS24 index
            { 1, GetLocationModules }, // getLocation index with weak signal checking
            { 2, GetLocationModules }  // getLocation index without weak signal check
        };

        public LocRequestXtraUserControl()
        {
            InitializeComponent();

            // Skips data loading and service subscriptions when the control is hosted in the
            // designer.
            if (DesignMode)
                return;

            // Runs before the completion handlers are attached; if no request type is selected it
            // only clears the grid.
            UserControl_Load();
            // The handlers are attached to the shared SessionData.Service; if that throws, the
            // error is logged and the control works without receiving any last-request results.
            try 
            {
                SessionData.Service.GetClientLastRequestCompleted += new GetClientLastRequestCompletedEventHandler(Service_GetClientLastRequestCompleted);
                SessionData.Service.GetClientLastRequestByObjCompleted += new GetClientLastRequestByObjCompletedEventHandler(Service_GetClientLastRequestByObjCompleted);
            } 
            catch (Exception ex)
            {
                Log.Error("LocRequestXtraUserControl()", ex);
                return;
            }    
        }

        /// <summary>
        /// Exposes the refresh button to code outside this control.
        /// </summary>
        public SimpleButton DefaultButton 
        { 
            get { return refreshsimpleButton; } 
        }

        /// <summary>
        /// Rebuilds the grid from scratch, so every Selected flag is reset to false and the old
        /// times are dropped until the refresh answers arrive.
        /// </summary>
        public void UserControl_Load()
        {
            locRequestgridControl.DefaultView.ClearDocument();
            // A negative index means no request type is chosen; the grid stays empty and no
            // refresh is started.
            if (requestTypecomboBoxEdit.SelectedIndex <= -1) 
                return;

            if (MainForm.Instance != null
                && MainForm.Instance.ObjectsForm.ObjectsBindingSource != null)
            using (DataTable sourceObjSet = MainForm.Instance.ObjectsForm.ObjectsBindingSource.DataSource as DataTable)
            {
                if (sourceObjSet != null 
                    && sourceObjSet.Rows.Count > 0)
                using (DataView modTypeFilteredView = new DataView(sourceObjSet))
                {
                    // The filter lists the integer values of the mapped module types, e.g. index 0
                    // gives "ModuleTypeId IN(a, b)" with the values of FM4XXX and NTCAN; an index
                    // missing from the map gives an empty IN list.
                    modTypeFilteredView.RowFilter = string.Format("ModuleTypeId IN({0})",
                                                                  GetModuleTypes(requestTypecomboBoxEdit.SelectedIndex).JoinString(", "));
                    var filteredByModType =
                        modTypeFilteredView.ToTable().AsEnumerable().Select(t =>
                            new
                            {
                                ObjectId = t.Field<int>("ObjectId"),
                                Number = t.Field<string>("Number"),
                                Comment = t.Field<string>("Comment"),
                                ModuleTypeId = t.Field<int>("ModuleTypeId")
                            }).OrderBy(n => n.Number);

                    // Columns are written by position, so the indexes below must match the column
                    // order in GetEmptySourceTable; columns 2 and 3 (the times) are left null here
                    // and filled later by ShowLastRequests.
                    using (DataTable resultTable = GetEmptySourceTable())
                    {
                        foreach (var rowData in filteredByModType)
                        {
                            var row = resultTable.NewRow();
                            row[0] = false;
                            row[1] = rowData.ObjectId;
                            row[4] = rowData.Number;
                            row[5] = rowData.Comment;
                            row[6] = rowData.ModuleTypeId;
                            resultTable.Rows.Add(row);
                        }
                        _source = new BindingSource { DataSource = resultTable };
                        locRequestgridControl.DataSource = _source;
                    }
                }
            }
            // Called even when no table was built, so a missing object list still leads to a
            // service query.
            RefreshLastReqRespTimes();
        }

        /// <summary>
        /// Turns a combo index into the integer module type values used in the row filter; an
        /// unknown index yields an empty sequence.
        /// </summary>
        static IEnumerable<int> GetModuleTypes(int index)
        {
            IList<ModuleType> types;
            if (Index2ModuleTypes.TryGetValue(index, out types))
            {
                return types == null
                           ? ((ModuleType[]) Enum.GetValues(typeof (ModuleType))).Cast<ModuleType>()
                                                                                 .Select(x => (int) x)
                                                                                 .ToArray()
                           : types.Select(x => (int) x);
            }
            return Enumerable.Empty<int>();
        }

        /// <summary>
        /// Fixed column order: 0 Selected, 1 ObjectId, 2 LastRequestTime, 3 LastResponseTime, 4
        /// Number, 5 Comment, 6 ModuleTypeId. The grid columns bind to these names, and the row
        /// fillers index them by number.
        /// </summary>
        static DataTable GetEmptySourceTable()
        {
            return new DataTable("SOURCE")
                   {
                       Columns =
                       {
                           {"Selected", typeof (bool)},
                           {"ObjectId", typeof (int)},
                           {"LastRequestTime", typeof (DateTime)},
                           {"LastResponseTime", typeof (DateTime)},
                           {"Number", typeof (string)},
                           {"Comment", typeof (string)},
                           {"ModuleTypeId", typeof (int)}
                       }
                   };
        }

        /// <summary>
        /// Returns the first row with the given ObjectId, or null when there is no grid table or no
        /// match.
        /// </summary>
        DataRow GetListRowByObjId(int objId)
        {
            if (_source == null)
                return null;

            DataRow[] rows = ((DataTable)_source.DataSource).Select(string.Format("ObjectId={0}", objId));
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Chooses one of three ways to fetch last-request data, depending on the object list mode
        /// of the objects form. Each started call is registered both with the main form and in
        /// _pendingOperations, and the UI is re-enabled by the completion handlers once the list
        /// drains.
        /// </summary>
        void RefreshLastReqRespTimes()
        {
            if (requestTypecomboBoxEdit.SelectedIndex == -1)
            {
                AlertTypeNotSelected();
                return;
            }

            try
            {
                // Disables the refresh button and shows the busy cursor; this always takes effect
                // because disabling ignores pending calls.
                EnableOperations(false);

                // One call covers every object of the current client.
                if (MainForm.Instance.ObjectsForm.ObjectListMode == ObjectListMode.AllClientObjects)
                {
                    var state = new UserState();
                    SessionData.Service.GetClientLastRequestAsync(TrackData.ClientId, state);
                    MainForm.Instance.AddAsyncOperation(state);
                    _pendingOperations.Add(state);
                }
                else if (MainForm.Instance.ObjectsForm.ObjectListMode == ObjectListMode.FilteredClientObjects
                         && AppConfig.Default.ShowedObjects != null && AppConfig.Default.ShowedObjects.Length > 0)
                {
                    var state = new UserState();
                    SessionData.Service.GetClientLastRequestByObjAsync(TrackData.ClientId, AppConfig.Default.ShowedObjects,
                                                                       state);
                    MainForm.Instance.AddAsyncOperation(state);
                    _pendingOperations.Add(state);
                }
                else
                {
                    // With no last-message data there is nothing to query, so the UI is re-enabled
                    // directly.
                    if (MainForm.Instance.ObjectsForm.LastObjectMessages == null)
                    {
                        EnableOperations(true);
                        return;
                    }

                    var dsv = new DataView(MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["Object"]);
                    // Issues one call per client that owns at least one object, e.g. clients 3 and
                    // 8 owning objects {10,11} and {20} give two calls. Clients with no objects
                    // are skipped.
                    foreach (DataRow clientRow in MainForm.Instance.ClientDataTable.Rows)
                    {
                        dsv.RowFilter = string.Format(CultureInfo.InvariantCulture,
                                                      "ClientId = {0}", clientRow["ClientId"]);
                        int[] ids = dsv.Cast<DataRowView>().Select(x => x.Row.Field<int>("ObjectId")).ToArray();
                        if (ids.Any())
                        {
                            var state = new UserState();
                            SessionData.Service.GetClientLastRequestByObjAsync((int)clientRow["ClientId"], ids, state);
                            MainForm.Instance.AddAsyncOperation(state);
                            _pendingOperations.Add(state);
                        }
                    }
                    // If any call was started this is a no-op because _pendingOperations is not
                    // empty; the buttons then come back only when the last answer arrives.
                    EnableOperations(true);
                }
            }
            catch (Exception ex)
            {
                EnableOperations(true);
                Program.LogAndShowExeption(ex);
            }
        }

        /// <summary>
        /// The token is removed before the result is checked, so an error or cancel still lets
        /// EnableOperations(true) succeed once no other calls remain.
        /// </summary>
        void Service_GetClientLastRequestByObjCompleted(object sender, GetClientLastRequestByObjCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            _pendingOperations.Remove(e.UserState);

            if (e.Error != null)
            {
                EnableOperations(true);
                throw e.Error;
            }

            if (e.Cancelled)
            {
                EnableOperations(true);
                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.Debug("Webservice request cancelled by user.");
                return;
            }
            ShowLastRequests(e.Result);
        }

        /// <summary>
        /// Same handling as the by-object handler, for the all-objects call.
        /// </summary>
        void Service_GetClientLastRequestCompleted(object sender, GetClientLastRequestCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            _pendingOperations.Remove(e.UserState);

            if (e.Error != null)
            {
                EnableOperations(true);
                throw e.Error; 
            }

            if (e.Cancelled)
            {
                EnableOperations(true);
                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.Debug("Webservice request cancelled by user.");
                return;
            }
            ShowLastRequests(e.Result);
        }

        /// <summary>
        /// Left-joins the grid rows with the REQUEST table on ObjectId and rebuilds the grid table,
        /// keeping each row's Selected flag. For example, with grid objects 5 and 7 and a REQUEST
        /// row only for 5, object 7 gets DBNull times. An object with several REQUEST rows yields
        /// one grid row per match. When REQUEST is missing or empty the grid is left as it is.
        /// </summary>
        void ShowLastRequests(DataSet ds)
        {
            if (_source != null && ds.Tables["REQUEST"] != null && ds.Tables["REQUEST"].Rows.Count > 0)
            {
                var sourceObjSet = _source.DataSource as DataTable;
                if (sourceObjSet == null)
                    return;

                using (DataTable reqResTable = ds.Tables["REQUEST"])
                {
                    var largeJoinAndUnionTable = from t in sourceObjSet.AsEnumerable()
                                                 join r in reqResTable.AsEnumerable() on t.Field<int>("ObjectId") equals
                                                     r.Field<int>("ObjectId") into rx
                                                 from a in rx.DefaultIfEmpty()
                                                 select new
                                                 {
                                                     // Selected is read from the current table, so checks
                                                     // made while a call was running are carried into the
                                                     // new table.
                                                     Selected = t.Field<bool>("Selected"),
                                                     ObjectId = t.Field<int>("ObjectId"),
                                                     LastRequestTime = a != null ? (object)a.Field<DateTime?>("RequestTime") : DBNull.Value,
                                                     LastResponseTime = a != null ? (object)a.Field<DateTime?>("ResponseTime") : DBNull.Value,
                                                     Number = t.Field<string>("Number"),
                                                     Comment = t.Field<string>("Comment"),
                                                     ModuleTypeId = t.Field<int?>("ModuleTypeId")
                                                 };

                    using (DataTable resultTable = GetEmptySourceTable())
                    {
                        foreach (var rowData in largeJoinAndUnionTable)
                        {
                            var row = resultTable.NewRow();
                            row[0] = rowData.Selected;
                            row[1] = rowData.ObjectId;
                            row[2] = rowData.LastRequestTime ?? DBNull.Value;
                            row[3] = rowData.LastResponseTime ?? DBNull.Value;
                            row[4] = rowData.Number;
                            row[5] = rowData.Comment;
                            row[6] = rowData.ModuleTypeId;
                            resultTable.Rows.Add(row);
                        }
                        _source = new BindingSource { DataSource = resultTable };
                        locRequestgridControl.DataSource = _source;
                    }
                }
            }
            
            // Reached on every path except a non-table data source, so each answer gets a chance
            // to restore the buttons.
            EnableOperations(true);
        }

        /// <summary>
        /// Enabling is refused while any async call is pending; disabling always applies.
        /// </summary>
        void EnableOperations(bool enable)
        {
            if (enable && _pendingOperations.Count > 0)
                return;

            Cursor = enable? Cursors.Default : Cursors.AppStarting;
            refreshsimpleButton.Enabled = enable;
        }

        /// <summary>
        /// Writes the same check state into every grid row; it requires both a loaded table and a
        /// chosen request type.
        /// </summary>
        void SelectAllObjects(bool select)
        {
            if (_source == null) 
                return;
            if (requestTypecomboBoxEdit.SelectedIndex == -1)
            {
                AlertTypeNotSelected();
                return;
            }
            
            using (var objTable = _source.DataSource as DataTable)
            {
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    foreach (DataRow row in objTable.Rows)
                        row[0] = select;
                }
            }
        }

        /// <summary>
        /// Sends the command for the chosen request type to every checked object after a yes/no
        /// confirmation, reports the outcome of each object, then refreshes the times.
        /// </summary>
        private void requestsimpleButton_Click(object sender, EventArgs e)
        {
            if (_source == null)
                return;
            if (requestTypecomboBoxEdit.SelectedIndex == -1)
            {
                AlertTypeNotSelected();
                return;
            }
            var objTable = (DataTable)_source.DataSource;

            // Gathers ObjectIds of checked rows; an empty result shows a warning and nothing is
            // sent.
            int[] listItems = (from t in objTable.AsEnumerable()
                               where t.Field<bool>("Selected")
                               select t.Field<int>("ObjectId")).ToArray();

            if (listItems.Length < 1)
            {
                RtlAwareMessageBox.Show(Resources.PlsSelectObject, Resources.GetObjectLocation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string message = string.Format(CultureInfo.CurrentCulture, Resources.SendRequestToObjectsQ, listItems.Length);

            var dr = RtlAwareMessageBox.Show(message, Resources.SendRequestQ, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            var requestCommand = SmsCommand.GPRSSMS24EXT;
            // Each combo index maps to one command; an index outside 0 to 2 keeps the GPRSSMS24EXT
            // default.
            switch (requestTypecomboBoxEdit.SelectedIndex)
            {
                case 0:
                    requestCommand = SmsCommand.GPRSSMS24EXT;
                    break;
                case 1:
                    requestCommand = SmsCommand.GetLocationConditionCheck;
                    break;
                case 2:
                    requestCommand = SmsCommand.GetLocationNoConditionCheck;
                    break;
            }

            DataSet resultDs = null;
            if (listItems.Length > 0)
            {
                try
                {
                    // This call blocks the UI thread until the service answers.
                    resultDs = SessionData.Service.SendSpecifiedRequestCommand(TrackData.ClientId, listItems,
                                                                               requestCommand.ToInt32());
                }
                catch (Exception ex)
                {
                    var faultEx = ex as SoapException;
                    if (faultEx != null)
                    {
                        var error = SoapExceptionParser.ExtractError(faultEx);
                        // An SmsLimit fault from the service is routed to the main form's SMS
                        // status notice instead of the generic error dialog; every other failure
                        // is logged and shown.
                        if (error.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            MainForm.Instance.NotifySmsSendingStatus();
                        }
                        else
                        {
                            Program.LogAndShowExeption(ex);
                        }
                    }
                    else
                    {
                        Program.LogAndShowExeption(ex);
                    }
                    return;
                }
            }
            if (resultDs == null) 
                return;

            string errorText = string.Empty;
            // Each result row holds an object id in column 0 and a status in column 1, where 0
            // means success. For rows (12, 0) and (15, 3), only object 15 is listed under the
            // failure header. The header is added once, on the first failure.
            foreach (DataRow row in resultDs.Tables[0].Rows)
            {
                if (Convert.ToInt32(row[1], CultureInfo.InvariantCulture) == 0)
                    continue;
                if (errorText.Length == 0)
                    errorText = string.Format(CultureInfo.CurrentCulture, Resources.RequestFailed, Environment.NewLine);

                DataRow objRow =
                    GetListRowByObjId(Convert.ToInt32(row[0], CultureInfo.InvariantCulture));
                // A failed object that is not in the grid adds no line, though the header still
                // appears.
                if (objRow != null)
                    errorText += string.Format(CultureInfo.CurrentCulture, Resources.RequestFailed2,
                        objRow["ObjectId"], row[1], Environment.NewLine);
            }

            if (errorText.Length == 0)
            {
                errorText = Resources.RequestSuccess;
                RtlAwareMessageBox.Show(errorText, Resources.Request, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else 
            {
                RtlAwareMessageBox.Show(errorText, Resources.Request, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
            // Runs after either message box so the new request times show up.
            RefreshLastReqRespTimes();
        }

        private void refreshsimpleButton_Click(object sender, EventArgs e)
        {
            RefreshLastReqRespTimes();
        }

        /// <summary>
        /// Checks exactly the rows that have no response time and unchecks all others, so earlier
        /// checks are overwritten.
        /// </summary>
        private void withoutResponsessimpleButton_Click(object sender, EventArgs e)
        {
            if (_source == null)
                return;
            if (requestTypecomboBoxEdit.SelectedIndex == -1)
            {
                AlertTypeNotSelected();
                return;
            }

            using (var objTable = _source.DataSource as DataTable)
            {
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    foreach (DataRow row in objTable.Rows)
                    {
                        row[0] = (row["LastResponseTime"] == DBNull.Value);
                    }
                }
            }
        }

        private void requestTypecomboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the request type reloads the object list for the new module types and
            // clears all checks.
            UserControl_Load();
        }

        private void selectAllsimpleButton_Click(object sender, EventArgs e)
        {
            SelectAllObjects(true);
        }

        private void unselectAllsimpleButton_Click(object sender, EventArgs e)
        {
            SelectAllObjects(false);
        }

        private static void AlertTypeNotSelected()
        {
            RtlAwareMessageBox.Show("Please select request type!");
        }
    }
}
