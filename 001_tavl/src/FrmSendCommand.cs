/*
 * Lets the user send one SMS command to a chosen set of tracked objects. On load it fetches the
 * command list from the service and copies rows from the objects form's binding source into a
 * local table with Visible and Selected flags, where only visible rows show in the grid.
 * Double-clicking a command selects or clears it, asks the service which objects may receive it,
 * and recomputes visibility; the filter combo can further limit the rows to the ids given to the
 * constructor. Checking objects updates the count and the Send button through ListChanged. Send
 * groups the checked visible objects by client, makes one service call per client, and shows the
 * per-object result codes in a results dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Globalization;
using Telleza.SoapUtilities;
using tavl.DataExplorer;
using System.Drawing.Imaging;
using System.Web.Services.Protocols;
using Jalterex.Logging;
using Jalterex.Windows.Forms;

namespace tavl
{
  public partial class FrmSendCommand : XtraForm
  {
    /// <summary>
    /// Results dialog for SMS command outcomes; it picks an icon per result code and relabels the
    /// base grid's columns.
    /// </summary>
    private class SmsCommandResultsForm : ResultsForm
    {
      /// <summary>
      /// Code 0 gives the OK image and any other code gives the critical image.
      /// </summary>
      protected override System.Drawing.Image ResultCode2Image(int resultCode)
      {
        Bitmap bitmap = null;
        if (resultCode == 0)
        {
          // OK
          bitmap = Properties.Resources.OK1;
        }
        else
        {
          // Critical
          bitmap = Properties.Resources.Critical;
        }

        bitmap.MakeTransparent();
        return bitmap;
      }

      /// <summary>
      /// Columns 1 and 2 of the inherited grid get the object and message headers.
      /// </summary>
      public SmsCommandResultsForm(ResultsDataSet resultsDS)
        : base(resultsDS)
      {
        Text = " ";
        dataGridView.Columns[1].HeaderText = Properties.Resources.SendCommand_ResHeader_Object;
        dataGridView.Columns[2].HeaderText = Properties.Resources.SendCommand_ResHeader_Message;
      }
    }

    private ILog log;

    /// <summary>
    /// Ids passed by the caller, used only when the filter is UseSelectedObjects; this is null
    /// after the parameterless constructor, and ShowObjectsForCommand checks for that.
    /// </summary>
    private int[] _selectedObjectsIds;
    /// <summary>
    /// -1 means no command is chosen, and ShowObjectsForCommand then hides every object row.
    /// </summary>
    private int _selectedCommandId = -1;
    private string _selectedCommandName = "";
    /// <summary>
    /// Set by the constructor but applied only at the end of Load, once the object table exists.
    /// </summary>
    private bool _selectAllAfterLoaded;
    /// <summary>
    /// The command row that is highlighted now, kept so its highlight can be cleared when another
    /// row is chosen.
    /// </summary>
    private DataRow _previousSelectedCmdRow;
    /// <summary>
    /// Allowed object ids from the last service query, reused when only the filter changes.
    /// </summary>
    private int[] _objectIdsForSmsCmd;

    public FrmSendCommand(IEnumerable<int> selectedObjectsIds)
      : this()
    {
      _selectedObjectsIds = new List<int>(selectedObjectsIds).ToArray();
    }

    /// <summary>
    /// Setting SelectedIndex here runs the change handler before Load; nothing is bound yet, so
    /// ShowObjectsForCommand returns at once and the count stays at zero.
    /// </summary>
    public FrmSendCommand(IEnumerable<int> selectedObjectsIds, bool useSelectedObjects, bool selectAll)
      : this()
    {
      _selectedObjectsIds = new List<int>(selectedObjectsIds).ToArray();
      if (useSelectedObjects) objectFilterComboBoxEdit.SelectedIndex = (int)ObjectsForSmsDisplayOption.UseSelectedObjects;
      
      _selectAllAfterLoaded = selectAll;
    }

    public FrmSendCommand() 
    {
      InitializeComponent();

      // Empty header for selection column.
      selectedObjectColumn.Caption = string.Empty;

      StartPosition = FormStartPosition.CenterParent;

      // Raises SelectedIndexChanged; with no table bound yet, the only effect is that Send starts
      // disabled.
      objectFilterComboBoxEdit.SelectedIndex = (int)ObjectsForSmsDisplayOption.AllObjects;

      log = MainForm.Log;
    }

    #region Commands

    /// <summary>
    /// Recomputes Visible for every local row. With readObjectIdsFromWS true it queries the service
    /// and caches the ids; with false it reuses the cache. Example: allowed {4,7}, caller ids
    /// {7,9}, UseSelectedObjects leaves only object 7 visible. Under AllObjects, 4 and 7 are
    /// visible.
    /// </summary>
    private void ShowObjectsForCommand(bool readObjectIdsFromWS)
    {
      DataTable objectsDT = objectBindingSource.DataSource as DataTable;
      if (objectsDT == null)
      {
        return;
      }

      int[] objectIdsForSmsCmd = _objectIdsForSmsCmd;

      if (readObjectIdsFromWS)
      {
        Cursor = Cursors.WaitCursor;
        // The service returns a table whose ObjectId column lists the objects that may receive
        // this command.
        DataSet objForCmdDS = SessionData.Service.GetObjectsIdListBySmsCommand(_selectedCommandId);
        objectIdsForSmsCmd = new Int32[objForCmdDS.Tables[0].Rows.Count];

        for (int count = 0; count < objForCmdDS.Tables[0].Rows.Count; count++)
        {
          objectIdsForSmsCmd[count] = (int)objForCmdDS.Tables[0].Rows[count]["ObjectId"];
        }
        _objectIdsForSmsCmd = objectIdsForSmsCmd;
      }

      // Selected flags are left alone, so a hidden row keeps its check mark; sending and counting
      // only consider visible rows.
      foreach (DataRow r in objectsDT.Rows)
      {
        if (_selectedCommandId == -1)
        {
          r["Visible"] = false; // No command selected.
        }
        else
        {
          bool visible = true;
          int objId = (int)r["ObjectId"];
          // Check if allowed for this command.
          if (objectIdsForSmsCmd != null) visible = Array.IndexOf(objectIdsForSmsCmd, objId) != -1;

          //Check if selected 
          if (visible && objectFilterComboBoxEdit.SelectedIndex == (int)ObjectsForSmsDisplayOption.UseSelectedObjects && _selectedObjectsIds != null)
            visible = Array.IndexOf(_selectedObjectsIds, objId) != -1; ;

          r["Visible"] = visible;
          
        }
      }

      if (readObjectIdsFromWS)
      {
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Sets the check on every row, hidden ones included.
    /// </summary>
    private void SelectAllObjects(bool select)
    {
      DataTable objectsDT = objectBindingSource.DataSource as DataTable;
      if (objectsDT == null)
        return;

      // Speed up.
      objectBindingSource.SuspendBinding();

      foreach (DataRow r in objectsDT.Rows)
      {
        r["Selected"] = select;
      }

      objectBindingSource.ResumeBinding();
    }

    /// <summary>
    /// Enumerating the binding source goes through its "Visible = True" filter, so hidden checked
    /// rows are not counted. Zero shows the None text and disables Send.
    /// </summary>
    private void CheckSendButtonEnabled()
    {
      int selectedCount = 0;

      foreach (DataRowView drv in objectBindingSource)
      {
        if ((bool)drv["Selected"])
        {
          selectedCount++;
        }
      }

      if (selectedCount == 0)
      {
        ObjectCountLable.Text = Properties.Resources.None;
        btSend.Enabled = false;
      }
      else
      {
        ObjectCountLable.Text = selectedCount.ToString();
        btSend.Enabled = true;
      }
    }

    /// <summary>
    /// Groups ObjectIds by ClientId for rows that are both visible and checked, and returns null
    /// when no table is bound. Example: (obj 10, client 1), (11, 1), (20, 2) gives {1:[10,11],
    /// 2:[20]}. The order of each list is what btSend_Click matches result codes against.
    /// </summary>
    private Dictionary<int, List<int>> BuildClient2ObjectsDict()
    {
      DataTable objectsDT = objectBindingSource.DataSource as DataTable;
      if (objectsDT == null)
      {
        return null;
      }

      Dictionary<int, List<int>> client2ObjectIdListDict = new Dictionary<int, List<int>>();

      foreach (DataRow r in objectsDT.Select("Visible=True and Selected=True"))
      {
        int clientId = (int)r["ClientId"];

        if (!client2ObjectIdListDict.ContainsKey(clientId))
        {
          client2ObjectIdListDict[clientId] = new List<int>();
        }

        client2ObjectIdListDict[clientId].Add((int)r["ObjectId"]);
      }
      
      return client2ObjectIdListDict;
    }

    /// <summary>
    /// Maps a per-object result byte from the service to a localized message; 4 and any value not
    /// listed fall to the unknown-error text.
    /// </summary>
    private string ResultCode2Message(byte errorCode)
    {
      switch (errorCode)
      {
        case 0:
          // Success.
          return Properties.Resources.SmsResult_Success;

        case 1:
          // Internal Server Error.
          return Properties.Resources.SmsResult_ServerError;

        case 2:
          // API errors.
          return Properties.Resources.SmsResult_GeneralError;

        case 3:
          // No gate found to send SMS on.
          return Properties.Resources.SmsResult_ResNotFound;

        case 5:
          // DB error.
          return Properties.Resources.SmsResult_DbError;

        case 6:
          // SMS type cannot be sent.
          return Properties.Resources.SmsResult_CmdNotSupported;

        default:
          // Unknown error.
          return Properties.Resources.SmsResult_UnknownError;
      }
    }

    #endregion

    #region UI Event Handlers

    /// <summary>
    /// Builds both grids. If the objects form has no binding source, the objects grid stays unbound
    /// and the other object methods return early.
    /// </summary>
    private void FrmSendCommand_Load(object sender, EventArgs e)
    {
      // Commands
      DataSet smsCommandsDS = SessionData.Service.GetSmsCommands();

      // Extra column that the grid's format condition "[Selected] == True" uses to highlight the
      // chosen command.
      smsCommandsDS.Tables["SMSCOMMAND"].Columns.Add("Selected", typeof(bool));
      commandBindingSource.DataMember = "SMSCOMMAND";
      commandBindingSource.DataSource = smsCommandsDS;

      commandGridControl.DataSource = commandBindingSource;

      #region Objects
      // Try to get the same BindingSource as in Objects form
      BindingSource masterSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;

      if (masterSource != null)
      {
        DataTable objectsDT = new DataTable();
        // The invariant locale is used when the filter and Select expressions are evaluated
        // against this table.
        objectsDT.Locale = CultureInfo.InvariantCulture;

        objectsDT.Columns.Add("ObjectId", typeof(Int32));
        objectsDT.Columns.Add("ClientId", typeof(Int32));
        objectsDT.Columns.Add("Number", typeof(String));
        objectsDT.Columns.Add("Comment", typeof(String));
        objectsDT.Columns.Add("Visible", typeof(Boolean));
        objectsDT.Columns.Add("Selected", typeof(Boolean));
        // The key lets btSend_Click find an object's Number with Rows.Find.
        objectsDT.PrimaryKey = new DataColumn[] { objectsDT.Columns["ObjectId"] };

        foreach (DataRowView r in masterSource)
        {
          DataRow row = objectsDT.NewRow();
          row["ObjectId"] = r["ObjectId"];
          row["ClientId"] = r["ClientId"];
          row["Number"] = r["Number"];
          row["Comment"] = r["Comment"];
          // Rows start hidden and unchecked; they appear only after a command is chosen.
          row["Visible"] = false;
          row["Selected"] = false;
          objectsDT.Rows.Add(row);
        }

        objectBindingSource.DataSource = objectsDT;
        objectBindingSource.Filter = "Visible = True";
        objectGridControl.DataSource = objectBindingSource;
      }
      #endregion

      // Rows are checked while still hidden, so they count and can be sent once a command makes
      // them visible.
      if (_selectAllAfterLoaded) SelectAllObjects(true);
    }

    private void btClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void btSend_Click(object sender, EventArgs e)
    {
      // Confirmation required.
      DialogResult r = RtlAwareMessageBox.Show(this,
        "Do you want to send command \"" + _selectedCommandName + "\" to " + ObjectCountLable.Text + "  selected object(s)?",
        Properties.Resources.SendCommandDialogCaption,
        MessageBoxButtons.OKCancel,
        MessageBoxIcon.Question);

      if (r == DialogResult.OK)
      {
        DataTable objectsDT = objectBindingSource.DataSource as DataTable;
        if (objectsDT == null)
          return;

        // If nothing is both visible and checked, it returns without sending.
        Dictionary<int, List<int>> client2ObjectIdListDict = BuildClient2ObjectsDict();
        if (client2ObjectIdListDict == null || client2ObjectIdListDict.Count == 0)
        {
          return;
        }

        ResultsDataSet resultsDS = new ResultsDataSet();
        Cursor = Cursors.WaitCursor;
				// Holds the last object number handled, so the SmsLimit log entry can name it.
				string number = string.Empty;
				
				try
				{
					try
					{
						foreach (int clientId in client2ObjectIdListDict.Keys)
						{
							// Result code i is read as the outcome for element i of the id array
							// sent for this client.
							byte[] resultCodes = SessionData.Service.SendSMSCommandArray(client2ObjectIdListDict[clientId].ToArray(), _selectedCommandId, string.Empty, clientId);

							for (int i = 0; i < resultCodes.Length; i++)
							{
								number = objectsDT.Rows.Find(client2ObjectIdListDict[clientId][i])["Number"].ToString();
								ResultsDataSet.ResultRow resultRow = resultsDS.Result.NewResultRow();
								resultRow.ResultCode = resultCodes[i];
								resultRow.Target = number;
								resultRow.Message = ResultCode2Message(resultCodes[i]);
								resultsDS.Result.AddResultRow(resultRow);

								if (resultCodes[i] == 0)
								{
									log.InfoFormat(CultureInfo.InvariantCulture, "Successufuly sent SMS command ID={0} to Object '{1}' (ID={2})", _selectedCommandId, number, client2ObjectIdListDict[clientId][i]);
								}
								else
								{
									log.ErrorFormat(CultureInfo.InvariantCulture, "Error {0} while sending SMS command ID={1} to Object '{2}' (ID={3})", resultCodes[i], _selectedCommandId, number, client2ObjectIdListDict[clientId][i]);
								}
							}
						}
					}
					catch (SoapException soapEx)
					{
						// An SmsLimit fault is logged and reported to the main form, and the
						// remaining clients are skipped. Any other SOAP fault is rethrown to the
						// outer catch, which logs it and shows an error box.
						SoapErrorInfo ei = SoapExceptionParser.ExtractError(soapEx);

						if (ei.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
						{
							log.ErrorFormat(CultureInfo.InvariantCulture, "Sms restrictions, SMS Command ID={0} was not sent to Object {1}{2}{3}", _selectedCommandId, number, Environment.NewLine, soapEx);
							MainForm.Instance.NotifySmsSendingStatus();
						}
						else
						{
							throw;
						}
					}
				}
				catch (Exception ex)
				{
					log.Error("While sending SMS commands", ex);
					RtlAwareMessageBox.Show(this, "Error while sending SMS commands: " + ex.Message,
						Properties.Resources.SendCommandDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					Cursor = Cursors.Default;
				}

        // Display results.
        if (resultsDS.Result != null && resultsDS.Result.Rows.Count > 0)
        {
          // Whatever results were gathered before an error are still shown.
          using (SmsCommandResultsForm form = new SmsCommandResultsForm(resultsDS))
          {
            form.ShowDialog(this);
          }
        }
      }
    }

    /// <summary>
    /// Acts only on a double-click with the primary button, so swapped mouse buttons are allowed
    /// for. Double-clicking the current command clears it. Either way the allowed objects are read
    /// again from the service and the count is refreshed.
    /// </summary>
    private void commandGridView_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      if (e.RowHandle < 0)
        return;

      if (e.Clicks == 2)
      {
        if ((e.Button == MouseButtons.Left && !SystemInformation.MouseButtonsSwapped) ||
           (e.Button == MouseButtons.Right && SystemInformation.MouseButtonsSwapped))
        {
          DataRow dr = commandGridView.GetDataRow(e.RowHandle);
          int cmdId = (int)dr["CommandId"];

          if (_selectedCommandId == cmdId)
          {
            // Command was unselected.
            _selectedCommandId = -1;
            _selectedCommandName = "";
            SelectCommandGridViewRow(null);
          }
          else
          {
            _selectedCommandId = cmdId;
            _selectedCommandName = (string)dr["Description"];
            SelectCommandGridViewRow(dr);

          }

          ShowObjectsForCommand(true);
          CheckSendButtonEnabled();
        }
      }
    }

    /// <summary>
    /// Highlights selected row
    /// </summary>
    private void SelectCommandGridViewRow(DataRow row)
    {
      // Remove Highlight from the last selected row.
      if (_previousSelectedCmdRow != null)
      {
        // Clears the previous highlight so at most one command row is marked.
        _previousSelectedCmdRow["Selected"] = false;
      }

      if (row != null)
      {
        row["Selected"] = true;
      }

      _previousSelectedCmdRow = row;
    }

    private void selectAllButton_Click(object sender, EventArgs e)
    {
      SelectAllObjects(true);
    }

    private void deselectAllButton_Click(object sender, EventArgs e)
    {
      SelectAllObjects(false);
      // Sets the None text directly, besides any count refresh that ListChanged may cause.
      ObjectCountLable.Text = Properties.Resources.None;
    }

    private void objectBindingSource_ListChanged(object sender, ListChangedEventArgs e)
    {
      // Only item changes trigger a recount, such as a check mark or a Visible flag changing.
      if (e.ListChangedType == ListChangedType.ItemChanged)
      {
        CheckSendButtonEnabled();
      }
    }

    private void objectFilterComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A filter change reuses the cached allowed ids, so the service is not called again.
      ShowObjectsForCommand(false);
      CheckSendButtonEnabled();
    }

    private void objectGridView_ShownEditor(object sender, EventArgs e)
    {
      // Notify grid of change immediately after it occurs 
      // to fix issues with changing selection in the editor.
      // (i.e. check-marks is not instantly moved from one row to another)
      objectGridView.ActiveEditor.EditValueChanged += new EventHandler(ActiveEditor_EditValueChanged);
    }

    private void ActiveEditor_EditValueChanged(object sender, EventArgs e)
    {
      // Posting pushes the check value into the row at once, which raises ListChanged and updates
      // the count; closing ends editing of that cell.
      objectGridView.PostEditor();
      objectGridView.CloseEditor();
    }
    #endregion

  }
}
