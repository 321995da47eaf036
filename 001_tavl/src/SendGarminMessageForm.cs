/*
 * Lets the user tick tracked objects that carry a Garmin-type device and send them one text
 * message through the web service. Load starts a chain of calls: parameters are fetched first and
 * give two device type ids, and only then are the client's objects fetched, filtered by those ids
 * in SetObjects and bound to the grid. Send posts the message asynchronously and keeps its user
 * state so Close can cancel it. The busy flag keeps Send disabled while any request is running.
 * Each text edit rechecks the byte length, then non-ASCII content, then whether Send may be
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common.Track;
using Jalterex.Windows.Forms;

namespace tavl
{
	public partial class SendGarminMessageForm : XtraForm
	{
		/// <summary>
		/// Filtered object data bound to the grid; it stays null until the first objects callback,
		/// and the SelectedObjectIds setter checks for that.
		/// </summary>
		private DataSet objectsDataSet;
		private DataSet parametersDataSet;

		/// <summary>
		/// maximum length of message text in bytes (UTF-8 encoding)
		/// </summary>
		public const int GARMIN_MESSAGE_UTF_8_BYTE_MAX_COUNT = 199;

		/// <summary>
		/// disable interaction with the form while some operation is in progress.
		/// </summary>
		private bool busy;

		/// <summary>
		/// Only the send request is stored here, so Close can cancel only that request and not a
		/// running load.
		/// </summary>
		private UserState pendingOperationUserState;
		/// <summary>
		/// Ids to tick again after the grid is rebound; SetObjects applies them, and toggling the
		/// Unicode box clears them.
		/// </summary>
		private List<int> selectedObjects = new List<int>();
		private const string SELECTED_COLUMN_NAME = "SELECTED";
		private int clientId;

		private string GARMIN_DEVICETYPEID_KEY = "GARMIN.DEVICETYPEID";
		private string GARMIN_A602_DEVICETYPEID_KEY = "GARMIN.A602.DEVICETYPEID";
		/// <summary>
		/// Both ids stay -1 until parameters arrive; a value that fails to parse becomes 0, because
		/// TryParse writes 0 on failure.
		/// </summary>
		private int GARMIN_DEVICETYPEID_VALUE = -1;
		private int GARMIN_A602_DEVICETYPEID_VALUE = -1;

		public SendGarminMessageForm()
		{
			InitializeComponent();

			objectsDataGridView.AutoGenerateColumns = false;
			clientId = TrackData.ClientId;

			// The grid and the text box are still empty here, so Send starts disabled.
			checkSendEnabled();
		}

		public SendGarminMessageForm(int objectId, int clientId)
			: this()
		{
			// The grid is not bound yet, so the setter only stores the id; SetObjects ticks it
			// once the objects load.
			SelectedObjectIds = new List<int>(1) {objectId};
			this.clientId = clientId;
		}

		/// <summary>
		/// Список Id выбранных на форме объектов. Если ни одного объекта не выбрано, возвращает новый пустой список.
		/// </summary>
		public List<int> SelectedObjectIds
		{
			get
			{
				List<int> result = new List<int>();
				// Commits a pending checkbox edit, so a cell the user has just clicked is counted.
				objectsDataGridView.EndEdit();
				foreach (DataGridViewRow row in objectsDataGridView.Rows)
					if (row.Cells[SelectedColumn.Name].Value != null &&
						row.Cells[SelectedColumn.Name].Value != DBNull.Value
						&& (bool) row.Cells[SelectedColumn.Name].Value)
					{
						result.Add((int) ((DataRowView) row.DataBoundItem)["ObjectId"]);
					}
				return result;
			}
			set
			{
				// The setter keeps a copy of the list; if no data is bound yet, only this copy is
				// updated.
				selectedObjects = new List<int>(value);
				if (objectsDataSet != null)
				{
					foreach (DataGridViewRow row in objectsDataGridView.Rows)
						if (value.Contains((int) ((DataRowView) row.DataBoundItem)["ObjectId"]))
						{
							row.Cells[SelectedColumn.Name].Value = true;
						}else
						{
							row.Cells[SelectedColumn.Name].Value = false;
						}
					objectsDataGridView.EndEdit();
				}
			}
		}

		public void ChangeAllSelection(bool select)
		{
			foreach (DataGridViewRow row in objectsDataGridView.Rows)
				row.Cells[SelectedColumn.Name].Value = select;
			checkSendEnabled();
		}

		#region Data handling

		/// <summary>
		/// Keeps an object row only if its id is in the main objects list and one of its devices
		/// has the A602 type id, or the Garmin type id while Unicode is checked; every other row is
		/// deleted.
		/// </summary>
		private void SetObjects(DataSet objectsDataSet)
		{
			this.objectsDataSet = objectsDataSet;
			
			List<object> objectsSource = new List<object>();
			BindingSource objectsBindingSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
			// Works on a copy of the main form's table, so reading ids does not touch that form's
			// binding.
			DataTable objectsSourceCopy = ((DataTable)objectsBindingSource.DataSource).Copy();
			foreach (DataRow row in objectsSourceCopy.Rows)
			{
				objectsSource.Add((int)row["ObjectId"]);
			}

			bool removeObjectFromList;
			foreach (DataRow objectRow in objectsDataSet.Tables["Object"].Rows)
			{
				removeObjectFromList = true;
				if (objectsDataSet.Tables.Contains("ObjectDevice") && objectsDataSet.Tables.Contains("Device") && objectsDataSet.Tables.Contains("DeviceType"))
				{
					// Contains compares boxed values by Equals, so ObjectId must be an int in both
					// tables to match.
					if (objectsSource == null || objectsSource.Contains(objectRow["ObjectId"]))
					{
						DataRow[] objectDeviceRows = objectsDataSet.Tables["ObjectDevice"].Select(String.Format(CultureInfo.InvariantCulture, "ObjectId = {0}", objectRow["ObjectId"]));
						if (objectDeviceRows.Length > 0)
						{
							foreach (DataRow objectsDeviceRow in objectDeviceRows)
							{
								DataRow[] objectsDeviceRows = objectsDataSet.Tables["Device"].Select(String.Format(CultureInfo.InvariantCulture, "DeviceId = {0}", objectsDeviceRow["DeviceId"]));
								// For example, if the parameters gave 5 for Garmin and 7 for A602,
								// an object whose only device has type 5 stays only while Unicode
								// is checked; one with type 7 stays either way.
								if ((int)objectsDeviceRows[0]["DeviceTypeId"] == GARMIN_DEVICETYPEID_VALUE && checkBoxUnicode.Checked)
								{
									removeObjectFromList = false;
								}
								else if ((int)objectsDeviceRows[0]["DeviceTypeId"] == GARMIN_A602_DEVICETYPEID_VALUE)
								{
									removeObjectFromList = false;
								}
							}
						}
					}
				}

				// If any of the three device tables is missing, every object row ends up deleted.
				if (removeObjectFromList)
				{
					objectRow.Delete();
				}
			}
			// Commits the deletions so the removed rows leave the table before it is bound.
			objectsDataSet.AcceptChanges();

			// The column is added after filtering; it holds DBNull in every row until the
			// selection is applied.
			objectsDataSet.Tables["Object"].Columns.Add(SELECTED_COLUMN_NAME, typeof(bool));
			objectsDataGridView.DataSource = objectsDataSet.Tables["Object"];
			// Re-applies the stored selection; after a Unicode toggle the list is empty, so every
			// row is left unticked.
			SelectedObjectIds = selectedObjects;
		}

		#endregion

		#region Helper methods

		private void setBusyStatus(bool busy)
		{
			this.busy = busy;
			selectAllButton.Enabled = !busy;
			deselectAllButton.Enabled = !busy;
			sendButton.Enabled = !busy;
			if (busy)
			{
				Cursor = Cursors.AppStarting;
				messageTextBox.Cursor = Cursors.AppStarting;
			}
			else
			{
				Cursor = Cursors.Default;
				messageTextBox.Cursor = Cursors.Default;
			}
			// Clearing busy does not enable Send by itself; this recheck decides it.
			checkSendEnabled();
		}

		private void checkSendEnabled()
		{
			// While busy, setBusyStatus has already disabled Send, so nothing is changed here.
			if (!busy)
			{
				//To be able to send message nessesary that,
				//objects list contain at least on element (SelectedObjectIds.Count > 0)
				//message text must not be empty (messageTextBox.Text.Length > 0)
				//UTF-8 check (!labelError.Visible) - label error is visible if the message contains non-ASCII characters while unicode is disabled
				if (SelectedObjectIds.Count > 0 && messageTextBox.Text.Length > 0 && !labelError.Visible)
				{
					sendButton.Enabled = true;
				}
				else
				{
					sendButton.Enabled = false;
				}
			}
		}

		private void checkUnicode()
		{
			//if unicode is not enabled and message contains unicode characters
			//show the error label
			if (!checkBoxUnicode.Checked) 
			{
				// ASCII-only text has as many UTF-8 bytes as characters: "Hi" has 2 and 2, but
				// "Hé" has 2 characters and 3 bytes, so the error shows.
				int messageLenght = messageTextBox.Text.Length;
				int messageByteLenght = Encoding.UTF8.GetByteCount(messageTextBox.Text);

				//if messageByteLenght > messageLenght than we have unicode character(s) in a message
				if (messageLenght < messageByteLenght)
				{
					labelError.Visible = true;
				}
				else
				{
					if (labelError.Visible) labelError.Visible = false;
				}
			}
			else if (labelError.Visible)
			{
				labelError.Visible = false;
			}
		}

		/// <summary>
		/// Assigning Text raises TextChanged again, so this method re-runs and drops the last
		/// character until the text is at most 199 bytes. At exactly 199 bytes MaxLength is frozen
		/// at the current character count; for example, 98 two-byte characters plus 3 ASCII
		/// characters make 199 bytes and cap MaxLength at 101.
		/// </summary>
		private void checkMessageLegth()
		{
			if (messageTextBox.Text.Length > 0 && Encoding.UTF8.GetByteCount(messageTextBox.Text) >= GARMIN_MESSAGE_UTF_8_BYTE_MAX_COUNT)
			{
				if (Encoding.UTF8.GetByteCount(messageTextBox.Text) > GARMIN_MESSAGE_UTF_8_BYTE_MAX_COUNT) messageTextBox.Text = messageTextBox.Text.Substring(0, messageTextBox.Text.Length - 1);
				if (Encoding.UTF8.GetByteCount(messageTextBox.Text) == GARMIN_MESSAGE_UTF_8_BYTE_MAX_COUNT) messageTextBox.MaxLength = messageTextBox.TextLength;
			}
			else
			{
				messageTextBox.MaxLength = GARMIN_MESSAGE_UTF_8_BYTE_MAX_COUNT;
			}
		}
		#endregion

		private void SendGarminMessageForm_Load(object sender, EventArgs e)
		{
			setBusyStatus(true);
			// These handlers sit on the shared service object; FormClosed removes them, so a
			// closed form stops receiving callbacks.
			SessionData.Service.GetParametersCompleted += Service_GetParametersCompleted;
			SessionData.Service.GetClientObjectsExtCompleted += Service_GetClientObjectsExtCompleted;
			SessionData.Service.SendGarminMessageCompleted += Service_SendGarminMessageCompleted;
			UserState userState = new UserState();
			SessionData.Service.GetParametersAsync(clientId, 0, String.Empty, userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}

		private void Service_SendGarminMessageCompleted(object sender, tavl.WebRef.SendGarminMessageCompletedEventArgs e)
		{
			setBusyStatus(false);
			// Clears the stored state only if it belongs to this request.
			if (pendingOperationUserState == e.UserState)
				pendingOperationUserState = null;
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			// The error is rethrown only after the busy state and the operation list are reset.
			if (e.Error != null)
				throw e.Error;
			if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
					MainForm.Log.Debug("Webservice request cancelled by user.");
			}
			else
			{
				// After a successful send every tick is cleared, which disables Send again.
				ChangeAllSelection(false);
				RtlAwareMessageBox.Show(this, Properties.Resources.SendGarminMessageSuccessMessage, Properties.Resources.SmsResult_Success, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void Service_GetClientObjectsExtCompleted(object sender, tavl.WebRef.GetClientObjectsExtCompletedEventArgs e)
		{
			setBusyStatus(false);
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			if (e.Error != null)
				throw e.Error;
			if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
					MainForm.Log.Debug("Webservice request cancelled by user.");
			}
			else
			{
				SetObjects(e.Result);
			}
		}

		private void Service_GetParametersCompleted(object sender, tavl.WebRef.GetParametersCompletedEventArgs e)
		{
			// Busy is cleared here and set again below before the objects request, so the Load
			// chain stays blocked.
			setBusyStatus(false);
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			if (e.Error != null)
				throw e.Error;
			if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
					MainForm.Log.Debug("Webservice request cancelled by user.");
			}
			else
			{
				parametersDataSet = e.Result;
				
				DataRow[] parameterRows;
				parameterRows = parametersDataSet.Tables["Parameter"].Select(String.Format(CultureInfo.InvariantCulture, "Name = '{0}'", GARMIN_DEVICETYPEID_KEY));
				// A missing or null parameter leaves the id at -1, so no device type matches it.
				if (parameterRows.Length > 0 && parameterRows[0]["ParamValue"] != DBNull.Value)
					Int32.TryParse(parameterRows[0]["ParamValue"].ToString(), out GARMIN_DEVICETYPEID_VALUE);
				parameterRows = parametersDataSet.Tables["Parameter"].Select(String.Format(CultureInfo.InvariantCulture, "Name = '{0}'", GARMIN_A602_DEVICETYPEID_KEY));
				if (parameterRows.Length > 0 && parameterRows[0]["ParamValue"] != DBNull.Value)
					Int32.TryParse(parameterRows[0]["ParamValue"].ToString(), out GARMIN_A602_DEVICETYPEID_VALUE);

				setBusyStatus(true);
				UserState userState = new UserState();
				// This is the second step of the Load chain; its callback binds the filtered
				// objects.
				SessionData.Service.GetClientObjectsExtAsync(clientId, true, userState);
				MainForm.Instance.AddAsyncOperation(userState);
			}
		}

		private void SendGarminMessageForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			SessionData.Service.GetParametersCompleted -= Service_GetParametersCompleted;
			SessionData.Service.GetClientObjectsExtCompleted -= Service_GetClientObjectsExtCompleted;
			SessionData.Service.SendGarminMessageCompleted -= Service_SendGarminMessageCompleted;
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			// Cancel is the default button, so pressing Enter does not send; the count shown is
			// the number of ticked objects.
			if (RtlAwareMessageBox.Show(this, String.Format(CultureInfo.CurrentCulture, Properties.Resources.SendGarminMessageConfirmMessageFormat, 
				SelectedObjectIds.Count), Properties.Resources.SendGarminMessageConfirmMessageCaption, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == 
				DialogResult.OK)
			{
				setBusyStatus(true);
				UserState userState = new UserState();
				SessionData.Service.SendGarminMessageAsync(SelectedObjectIds.ToArray(), messageTextBox.Text, userState);
				MainForm.Instance.AddAsyncOperation(userState);
				pendingOperationUserState = userState;
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// Only a running send is cancelled; a pending load request is not.
			if (pendingOperationUserState != null)
			{
				SessionData.Service.CancelAsync(pendingOperationUserState);
				MainForm.Instance.RemoveAsyncOperation(pendingOperationUserState);
				pendingOperationUserState = null;
			}
			Close();
		}

		private void messageTextBox_TextChanged(object sender, EventArgs e)
		{
			// Trimming runs first, so the Unicode and Send checks see the final text.
			checkMessageLegth();
			checkUnicode();
			checkSendEnabled();
		}

		private void selectAllButton_Click(object sender, EventArgs e)
		{
			ChangeAllSelection(true);
		}

		private void deselectAllButton_Click(object sender, EventArgs e)
		{
			ChangeAllSelection(false);
		}

		private void objectsDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// SelectedObjectIds calls EndEdit, so the checkbox that was just clicked counts.
			checkSendEnabled();
		}

		private void checkBoxUnicode_CheckedChanged(object sender, EventArgs e)
		{
			// Clears the stored selection, re-checks the current text against the new setting, and
			// reloads the objects, because which Garmin-type devices are kept depends on this box.
			selectedObjects.Clear();
			checkUnicode();

			setBusyStatus(true);
			UserState userState = new UserState();
			SessionData.Service.GetClientObjectsExtAsync(clientId, true, userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}
	}
}
