/*
 * Lets the user pick one of three request kinds, lists the objects whose module type fits that
 * kind, and sends the matching command to the checked objects in one blocking web-service call.
 * After each list rebuild and each send, it asks the service asynchronously for the last request
 * and response times, and two completion handlers write those times into the list columns. Each
 * async query is tracked in _pendingOperations and in the main form's operation list.
 * EnableOperations keeps the Refresh button disabled until every tracked query has completed. The
 * combo box index is shared state: it picks both the module-type filter and the command that is
 * sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using Telleza.Common;
using Telleza.Common.Track;
using Telleza.SoapUtilities;
using Jalterex.Windows.Forms;

namespace tavl
{
	internal class FrmRequest : Form
	{
		/// <summary>
		/// Object ids read from the checked rows' Tag values at send time; rebuilt on every send
		/// and passed as the object list of the request command.
		/// </summary>
		private int[] _arrObj;

		private IContainer components;
		private ListView lvObjects;
		private Button btRequest;
		private Label lbResult;
		private Button btClose;
		private ColumnHeader columnNumber;
		private ColumnHeader columnRequestTime;
		private ColumnHeader columnResponseTime;
		private ColumnHeader columnComment;
		private Button btnSelAll;
		private Button btnSelWoResp;
		private Button btnUnSelAll;
		private Button btnRefresh;
		private ComboBox requestTypeComboBox;
		private Label label1;

        //map index of request method from combo box to corresponding module type ids
        private readonly Dictionary<int, ModuleType[]> _index2Moduletypes = new Dictionary<int, ModuleType[]>();

        //async operations that are expected to complete and update last request/response times
		private readonly List<object> _pendingOperations = new List<object>();

	    /// <summary>
	    /// Keys 0-2 match the three combo box entries in order, so a new combo entry needs a
	    /// matching entry here. The handlers are attached to the shared service object and are
	    /// detached again in Dispose.
	    /// </summary>
	    public FrmRequest()
		{
			InitializeComponent();
			_index2Moduletypes.Add(0, new[] {ModuleType.Fm1101, ModuleType.FmBt});
            _index2Moduletypes.Add(1, new[] { ModuleType.Mxt100, ModuleType.Fm1100, ModuleType.FmBt, ModuleType.Fm2150, ModuleType.Fm2200, ModuleType.Fm3200, ModuleType.Fm4200, ModuleType.FmProEco3, ModuleType.FmTco4, ModuleType.Fm6204, ModuleType.FmPro, ModuleType.FmPlug });
            _index2Moduletypes.Add(2, new[] {
                ModuleType.Mxt100,
				ModuleType.Fm1100,
                ModuleType.FmBt,
                ModuleType.FmBtCan,
                ModuleType.FmBtPro,
				ModuleType.Fm2150,
                ModuleType.Fm2200,
				ModuleType.Fm3200, 
				ModuleType.Fm4200,
				ModuleType.FmProEco3,
				ModuleType.FmTco4,
				ModuleType.Fm6204, 
                ModuleType.FmPro,
                ModuleType.FmPlug });
            // Set only after the dictionary is filled, because this raises SelectedIndexChanged,
            // whose handler reads _index2Moduletypes, rebuilds the list and starts a time query.
            // Its completion arrives later on the UI thread, after the handlers below are
            // attached.
            requestTypeComboBox.SelectedIndex = 0;
			SessionData.Service.GetClientLastRequestCompleted += Service_GetClientLastRequestCompleted;
            SessionData.Service.GetClientLastRequestByObjCompleted += Service_GetClientLastRequestByObjCompleted;
		}

		/// <summary>
		/// Builds the list like the combo box handler. Each binding-source row with a non-null
		/// ModuleTypeId whose type is in the current index's array becomes one item: Number, two
		/// empty time columns, Comment, and the integer ObjectId as Tag. If the binding source is
		/// null, the list stays empty and no time query runs.
		/// </summary>
		private void FrmRequest_Load(object sender, EventArgs e)
		{
			lvObjects.Items.Clear();
			if (MainForm.Instance.ObjectsForm.ObjectsBindingSource != null)
			{
				int rowIndex = 0;
                var moduleTypesIndex = requestTypeComboBox.SelectedIndex;
				
				foreach (DataRowView row in MainForm.Instance.ObjectsForm.ObjectsBindingSource)
				{
					if (row["ModuleTypeId"] != DBNull.Value)
					{
                        // Unboxing cast: it succeeds only when the column holds a boxed value of
                        // the enum's underlying type.
                        ModuleType moduleType = (ModuleType) row["ModuleTypeId"];
                        // For index 0 only Fm1101 objects are added, although the index 0 array
                        // also lists FmBt.
                        if (requestTypeComboBox.SelectedIndex == 0)
                        {
                            if (moduleType == ModuleType.Fm1101 &&
                            Array.IndexOf(_index2Moduletypes[moduleTypesIndex], moduleType) > -1)
                            {
                                lvObjects.Items.Add(row["Number"].ToString());
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(row["Comment"].ToString());
                                lvObjects.Items[rowIndex].Tag =
                                    Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture.NumberFormat);

                                // rowIndex counts only added items, so Items[rowIndex] is the item
                                // just added; added items 0, 1, 2 get plain, LemonChiffon, plain
                                // backgrounds.
                                if (rowIndex % 2 == 1)
                                {
                                    lvObjects.Items[rowIndex].BackColor = Color.LemonChiffon;
                                }
                                rowIndex++;
                            }
                        } else
                        if (Array.IndexOf(_index2Moduletypes[moduleTypesIndex], moduleType) > -1)
                        {
                            lvObjects.Items.Add(row["Number"].ToString());
                            lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                            lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                            lvObjects.Items[rowIndex].SubItems.Add(row["Comment"].ToString());
                            lvObjects.Items[rowIndex].Tag =
                                Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture.NumberFormat);

                            if (rowIndex % 2 == 1)
                            {
                                lvObjects.Items[rowIndex].BackColor = Color.LemonChiffon;
                            }
                            rowIndex++;
                        }
					}
				}
				RefreshLastReqRespTimes();
			}
		}
        
		/// <summary>
		/// Linear search over all items. Returns the first item whose Tag equals objId, or null
		/// when none does, for example for an object the service reports but the list does not
		/// show. Items without a Tag are skipped.
		/// </summary>
		private ListViewItem GetListRowByObjId(int objId)
		{
			return
				lvObjects.Items.Cast<ListViewItem>().Where(row => row != null && row.Tag != null).FirstOrDefault(
					row => (int) row.Tag == objId);
		}

		/// <summary>
		/// Starts one of three query shapes depending on the objects list mode: one query for all
		/// client objects, one for the configured ShowedObjects, or one query per client that has
		/// rows in the last-messages Object table. When no branch applies, no query starts and the
		/// final EnableOperations(true) restores the controls at once.
		/// </summary>
		private void RefreshLastReqRespTimes()
		{
			try
			{
				EnableOperations(false);

				if (MainForm.Instance.ObjectsForm.ObjectListMode == tavl.UserControls.ObjectListMode.AllClientObjects)
				{
					//get requests/responses times for all client objects
					UserState state = new UserState();
					// The new UserState identifies this call. The completion handler gets it back
					// as e.UserState and removes it from both operation lists.
					SessionData.Service.GetClientLastRequestAsync(TrackData.ClientId, state);
					MainForm.Instance.AddAsyncOperation(state);
					_pendingOperations.Add(state);
				}
				else if (MainForm.Instance.ObjectsForm.ObjectListMode ==
                    tavl.UserControls.ObjectListMode.FilteredClientObjects &&
						 AppConfig.Default.ShowedObjects != null && AppConfig.Default.ShowedObjects.Length > 0)
				{
					//get requests/responses times for filtered by user objects
					UserState state = new UserState();
					SessionData.Service.GetClientLastRequestByObjAsync(TrackData.ClientId, AppConfig.Default.ShowedObjects, state);
					MainForm.Instance.AddAsyncOperation(state);
					_pendingOperations.Add(state);
				}
				else if (MainForm.Instance.ObjectsForm.LastObjectMessages != null)
				{
					//show for all visible clients currently visible objects
					//group objects by clients and perform async operation for each client
					var view = new DataView(MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["Object"]);

					foreach (DataRow row in MainForm.Instance.ClientDataTable.Rows)
					{
						// The filter is built with invariant culture, so ClientId 42 gives
						// "ClientId = 42". One view is reused for all clients by changing only
						// RowFilter.
						view.RowFilter = String.Format(CultureInfo.InvariantCulture, "ClientId = {0}", row["ClientId"]);
						List<int> objectsToLoad = new List<int>(view.Count);
						objectsToLoad.AddRange(from DataRowView objectRow in view select (int) objectRow["ObjectId"]);

						// Clients with no rows in the filtered view get no query.
						if (objectsToLoad.Count > 0)
						{
							var state = new UserState();
							SessionData.Service.GetClientLastRequestByObjAsync((int) row["ClientId"], objectsToLoad.ToArray(),
							                                                   state);
							MainForm.Instance.AddAsyncOperation(state);
							_pendingOperations.Add(state);
						}
					}
				}
				// Restores the controls when no query was issued; otherwise waits for completions.
				EnableOperations(true);
			}
			catch (Exception exc)
			{
				// Queries started before the failure stay pending, so this re-enables only when
				// none were started.
				EnableOperations(true);
				Program.LogAndShowExeption(exc);
			}
		}

		/// <summary>
		/// Runs when a per-object query completes. The state is removed before the error check, so
		/// a failed or cancelled query no longer holds the Refresh button disabled. On error the
		/// button is re-enabled and the error is rethrown. On cancel it is re-enabled and a debug
		/// message is logged. A result goes to ShowLastRequests.
		/// </summary>
		private void Service_GetClientLastRequestByObjCompleted(object sender, tavl.WebRef.GetClientLastRequestByObjCompletedEventArgs e)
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
				{
					MainForm.Log.Debug("Webservice request cancelled by user.");
				}
			}
			else
			{
				ShowLastRequests(e.Result);
			}
		}

		/// <summary>
		/// Same steps as the per-object handler, for the query that covers all client objects.
		/// </summary>
		private void Service_GetClientLastRequestCompleted(object sender, tavl.WebRef.GetClientLastRequestCompletedEventArgs e)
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
				{
					MainForm.Log.Debug("Webservice request cancelled by user.");
				}
			}
			else
			{
				ShowLastRequests(e.Result);
			}
		}

		/// <summary>
		/// Reads the REQUEST table's ObjectId, RequestTime and ResponseTime columns and writes the
		/// times into sub-items 1 and 2 of the matching list item; rows for objects not in the list
		/// are skipped. Empty cells come back as DBNull, whose ToString() is an empty string, so
		/// they still show blank.
		/// </summary>
		private void ShowLastRequests(DataSet ds)
		{
			foreach (DataRow row in ds.Tables["REQUEST"].Rows)
			{
				ListViewItem listRow =
					GetListRowByObjId(Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture.NumberFormat));
				if (listRow != null)
				{
					listRow.SubItems[1].Text = row["RequestTime"] == null ? string.Empty : row["RequestTime"].ToString();
					listRow.SubItems[2].Text = row["ResponseTime"] == null ? string.Empty : row["ResponseTime"].ToString();
				}
			}
			// Takes effect only if no other query is still pending, for example the last of
			// several per-client queries.
			EnableOperations(true);
		}

		/// <summary>
		/// Disabling always applies. Enabling is ignored while _pendingOperations is non-empty, so
		/// with three per-client queries the button comes back only after the third completion. The
		/// AppStarting cursor shows that background work is running while the form stays usable.
		/// </summary>
		private void EnableOperations(bool enable)
		{
			if (enable && _pendingOperations.Count > 0)
			{
				return;
			}

			if (enable)
			{
				Cursor = Cursors.Default;
			}
			else
			{
				Cursor = Cursors.AppStarting;
			}
			btnRefresh.Enabled = enable;
		}

		private void lvObjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			int _kiek = lvObjects.SelectedIndices.Count;
		}

		/// <summary>
		/// Needs at least one checked item and a Yes answer. It then sends one command to all
		/// checked object ids in a synchronous call that blocks the UI thread until the service
		/// answers.
		/// </summary>
		private void btRequest_Click(object sender, EventArgs e)
		{
			if (lvObjects.CheckedItems.Count < 1)
			{
				RtlAwareMessageBox.Show(
                    Properties.Resources.PlsSelectObject,
					Properties.Resources.GetObjectLocation,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation);
				return;
			}

			string msgStr = String.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.SendRequestToObjectsQ, lvObjects.CheckedItems.Count);

			if (DialogResult.No ==
				RtlAwareMessageBox.Show(msgStr, Properties  .Resources.SendRequestQ, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				return;
			}

			// Ids are collected in CheckedItems order; each Tag holds the int ObjectId set when
			// the list was built.
			_arrObj = new int[lvObjects.CheckedItems.Count];
			lbResult.Text = String.Empty;
			int i = 0;
			foreach (ListViewItem item in lvObjects.CheckedItems)
			{
				_arrObj[i] = Convert.ToInt32(item.Tag, CultureInfo.InvariantCulture.NumberFormat);
				i++;
			}

		    // Index 0 gives ReportWithoutStop, 1 gives ReqWithoutStop and 2 gives ReqWithoutStop2;
		    // the initial value covers any other index.
		    SmsCommand cmd = SmsCommand.ReportWithoutStop;
		    if (requestTypeComboBox.SelectedIndex == 0)
		    {
                cmd = SmsCommand.ReportWithoutStop;
            } else if (requestTypeComboBox.SelectedIndex == 1)
            {
                cmd = SmsCommand.ReqWithoutStop;
            } else if (requestTypeComboBox.SelectedIndex == 2)
            {
                cmd = SmsCommand.ReqWithoutStop2;
            }
                
			DataSet ds = null;
			if (_arrObj.Length > 0)
			{
				try
				{
                    ds = SessionData.Service.SendSpecifiedRequestCommand(TrackData.ClientId, _arrObj, cmd.ToInt32());
				}
				catch (Exception exc)
				{
                    // A SOAP fault whose error code equals SmsLimit (case ignored) goes to the
                    // main form's SMS status notice instead of the generic error dialog. Any other
                    // failure is logged and shown. In both cases the method returns without
                    // showing results or refreshing times.
                    SoapException soapExc = exc as SoapException;
                    if (soapExc != null)
                    {
                        SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(soapExc);
                        if (
                            errorInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            MainForm.Instance.NotifySmsSendingStatus();
                            return;
                        }
                    }

					Program.LogAndShowExeption(exc);
					return;
				}
			}

			string result = string.Empty;
			// Result rows are read by position: column 0 is the object id and column 1 a status
			// where 0 means success. The first nonzero status adds the RequestFailed header, then
			// one RequestFailed2 line is added per failed object found in the list. Statuses 0, 3,
			// 0 give the header plus one line with that object's number and 3.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				if (Convert.ToInt32(row[1], CultureInfo.InvariantCulture.NumberFormat) != 0)
				{
					if (result.Length == 0)
					{
                        result = String.Format(CultureInfo.CurrentCulture, 
                            Properties.Resources.RequestFailed, Environment.NewLine);
					}
					ListViewItem lvItem = GetListRowByObjId(Convert.ToInt32(row[0], CultureInfo.InvariantCulture.NumberFormat));
					if (lvItem != null)
					{
                        result += String.Format(CultureInfo.CurrentCulture, 
                            Properties.Resources.RequestFailed2, 
                            lvItem.Text, row[1], Environment.NewLine);
					}
				}
			}
			// An empty text means no row had a nonzero status, so the success message is shown
			// with the information icon.
			if (result.Length == 0)
			{
				result = Properties.Resources.RequestSuccess;
				RtlAwareMessageBox.Show(result, Properties.Resources.Request, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				RtlAwareMessageBox.Show(result, Properties.Resources.Request, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs after the dialog closes, so the time columns reflect the requests just sent.
			RefreshLastReqRespTimes();
		}

		/// <summary>
		/// Setting Checked raises ItemChecked for each item whose state changes, which updates that
		/// item's font.
		/// </summary>
		private void SelectAllObjects(bool select)
		{
			foreach (ListViewItem item in lvObjects.Items)
			{
				item.Checked = select;
			}
		}

		private void lvObjects_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (e.Item.Checked)
			{
				// Builds a new Font from the current family and size with only the style changed;
				// checked items show bold.
				e.Item.Font = new Font(e.Item.Font.FontFamily, e.Item.Font.Size, FontStyle.Bold);
			}
			else
			{
				e.Item.Font = new Font(e.Item.Font.FontFamily, e.Item.Font.Size, FontStyle.Regular);
			}
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSelAll_Click(object sender, EventArgs e)
		{
			SelectAllObjects(true);
		}

		private void btnUnSelAll_Click(object sender, EventArgs e)
		{
			SelectAllObjects(false);
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshLastReqRespTimes();
		}

		/// <summary>
		/// Checks every item whose response column (sub-item 2) is empty and leaves other checks as
		/// they are. Before any time result arrives, every item qualifies.
		/// </summary>
		private void btnSelWoResp_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lvObjects.Items)
			{
				if (item.SubItems[2].Text == null || item.SubItems[2].Text.Length == 0)
				{
					item.Checked = true;
				}
			}
		}

        /// <summary>
        /// Same list build as FrmRequest_Load, run when the request kind changes, so the list shows
        /// only objects that fit the new kind. All items are recreated, so earlier checks and times
        /// are cleared until the new query answers.
        /// </summary>
        private void requestTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvObjects.Items.Clear();
            if (MainForm.Instance.ObjectsForm.ObjectsBindingSource != null)
            {
                int rowIndex = 0;
                var moduleTypesIndex = requestTypeComboBox.SelectedIndex;

                foreach (DataRowView row in MainForm.Instance.ObjectsForm.ObjectsBindingSource)
                {
                    if (row["ModuleTypeId"] != DBNull.Value)
                    {
                        ModuleType moduleType = (ModuleType)row["ModuleTypeId"];
                        if (requestTypeComboBox.SelectedIndex == 0)
                        {
                            if (moduleType == ModuleType.Fm1101 &&
                            Array.IndexOf(_index2Moduletypes[moduleTypesIndex], moduleType) > -1)
                            {
                                lvObjects.Items.Add(row["Number"].ToString());
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(row["Comment"].ToString());
                                lvObjects.Items[rowIndex].Tag =
                                    Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture.NumberFormat);

                                if (rowIndex % 2 == 1)
                                {
                                    lvObjects.Items[rowIndex].BackColor = Color.LemonChiffon;
                                }
                                rowIndex++;
                            }
                        }
                        else
                            if (Array.IndexOf(_index2Moduletypes[moduleTypesIndex], moduleType) > -1)
                            {
                                lvObjects.Items.Add(row["Number"].ToString());
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(string.Empty);
                                lvObjects.Items[rowIndex].SubItems.Add(row["Comment"].ToString());
                                lvObjects.Items[rowIndex].Tag =
                                    Convert.ToInt32(row["ObjectId"], CultureInfo.InvariantCulture.NumberFormat);

                                if (rowIndex % 2 == 1)
                                {
                                    lvObjects.Items[rowIndex].BackColor = Color.LemonChiffon;
                                }
                                rowIndex++;
                            }
                    }
                }
                RefreshLastReqRespTimes();
            }
        }

		/// <summary>
		/// Detaches from the shared service events, so completions that arrive after close no
		/// longer call into this form. Pending states are withdrawn from the main form's operation
		/// list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				SessionData.Service.GetClientLastRequestCompleted -= Service_GetClientLastRequestCompleted;
				SessionData.Service.GetClientLastRequestByObjCompleted -= Service_GetClientLastRequestByObjCompleted;
				// Queries still pending are no longer waited for.
				foreach (var state in _pendingOperations)
					MainForm.Instance.RemoveAsyncOperation(state);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts and layout come from the form's resources. The combo entries load in the order
		/// Items, Items1, Items2, matching keys 0-2 of _index2Moduletypes. AcceptButton makes Enter
		/// send the request and CancelButton makes Escape close the form.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRequest));
			lvObjects = new ListView();
			columnNumber = new ColumnHeader();
			columnRequestTime = new ColumnHeader();
			columnResponseTime = new ColumnHeader();
			columnComment = new ColumnHeader();
			btRequest = new Button();
			lbResult = new Label();
			btClose = new Button();
			btnSelAll = new Button();
			btnSelWoResp = new Button();
			btnUnSelAll = new Button();
			btnRefresh = new Button();
			requestTypeComboBox = new ComboBox();
			label1 = new Label();
			SuspendLayout();
			// 
			// lvObjects
			// 
			resources.ApplyResources(lvObjects, "lvObjects");
			lvObjects.BackColor = Color.FromArgb(192, 255, 192);
			lvObjects.CheckBoxes = true;
			lvObjects.Columns.AddRange(new[] { columnNumber, columnRequestTime, columnResponseTime, columnComment });
			lvObjects.FullRowSelect = true;
			lvObjects.MultiSelect = false;
			lvObjects.Name = "lvObjects";
			lvObjects.ShowItemToolTips = true;
			lvObjects.UseCompatibleStateImageBehavior = false;
			lvObjects.View = View.Details;
			lvObjects.ItemChecked += lvObjects_ItemChecked;
			lvObjects.SelectedIndexChanged += lvObjects_SelectedIndexChanged;
			// 
			// columnNumber
			// 
			resources.ApplyResources(columnNumber, "columnNumber");
			// 
			// columnRequestTime
			// 
			resources.ApplyResources(columnRequestTime, "columnRequestTime");
			// 
			// columnResponseTime
			// 
			resources.ApplyResources(columnResponseTime, "columnResponseTime");
			// 
			// columnComment
			// 
			resources.ApplyResources(columnComment, "columnComment");
			// 
			// btRequest
			// 
			resources.ApplyResources(btRequest, "btRequest");
			btRequest.Name = "btRequest";
			btRequest.Click += btRequest_Click;
			// 
			// lbResult
			// 
			resources.ApplyResources(lbResult, "lbResult");
			lbResult.Name = "lbResult";
			// 
			// btClose
			// 
			resources.ApplyResources(btClose, "btClose");
			btClose.DialogResult = DialogResult.Cancel;
			btClose.Name = "btClose";
			btClose.Click += btClose_Click;
			// 
			// btnSelAll
			// 
			resources.ApplyResources(btnSelAll, "btnSelAll");
			btnSelAll.Name = "btnSelAll";
			btnSelAll.Click += btnSelAll_Click;
			// 
			// btnSelWoResp
			// 
			resources.ApplyResources(btnSelWoResp, "btnSelWoResp");
			btnSelWoResp.Name = "btnSelWoResp";
			btnSelWoResp.Click += btnSelWoResp_Click;
			// 
			// btnUnSelAll
			// 
			resources.ApplyResources(btnUnSelAll, "btnUnSelAll");
			btnUnSelAll.Name = "btnUnSelAll";
			btnUnSelAll.Click += btnUnSelAll_Click;
			// 
			// btnRefresh
			// 
			resources.ApplyResources(btnRefresh, "btnRefresh");
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Click += btnRefresh_Click;
			// 
			// requestTypeComboBox
			// 
			resources.ApplyResources(requestTypeComboBox, "requestTypeComboBox");
			requestTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			requestTypeComboBox.FormattingEnabled = true;
			requestTypeComboBox.Items.AddRange(new object[] {
				resources.GetString("requestTypeComboBox.Items"),
				resources.GetString("requestTypeComboBox.Items1"),
				resources.GetString("requestTypeComboBox.Items2")});
			requestTypeComboBox.Name = "requestTypeComboBox";
			requestTypeComboBox.SelectedIndexChanged += requestTypeComboBox_SelectedIndexChanged;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// FrmRequest
			// 
			AcceptButton = btRequest;
			resources.ApplyResources(this, "$this");
			CancelButton = btClose;
			Controls.Add(label1);
			Controls.Add(requestTypeComboBox);
			Controls.Add(btnRefresh);
			Controls.Add(btnUnSelAll);
			Controls.Add(btnSelWoResp);
			Controls.Add(btnSelAll);
			Controls.Add(btClose);
			Controls.Add(lbResult);
			Controls.Add(btRequest);
			Controls.Add(lvObjects);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmRequest";
			ShowInTaskbar = false;
			Load += FrmRequest_Load;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
