/*
 * Lets the user tick drivers in a grid and send each of them the same text message of at most 160
 * characters, optionally filled from a template. The driver table and template list are loaded
 * lazily from the web service for the current client, and the Send button is enabled only while
 * there is text and at least one ticked driver. On confirmation, SendSms runs on a background
 * thread through a delegate's BeginInvoke, reading UI state via Invoke and pushing progress back
 * via BeginInvoke. SendSmsCallback then shows the per-driver results or a web error, restores the
 * controls and clears the busy flag that blocks closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.SoapUtilities;
using Telleza.Common.Track;
using Jalterex.Logging;

namespace tavl
{
	internal partial class FrmSendMessage : Form
	{
		public FrmSendMessage()
		{
			InitializeComponent();

			tbMessages.MaxLength = SmsLength;
			lbSpace.Text = SmsLength.ToString(CultureInfo.CurrentCulture);

			driversGridView.AutoGenerateColumns = false;

			smsComboBox.ValueMember = "Text";
			smsComboBox.DisplayMember = "Description";
			// Reading _SmsTemplates here loads the templates for the client id current at this
			// point.
			smsComboBox.DataSource = _SmsTemplates;

			toolStripProgressBar.Visible = false;
			toolStripStatusLabel.Visible = false;

			log = MainForm.Log;
		}
		public FrmSendMessage(int driverId)
			: this()
		{
			this.driverId = driverId;
		}
		public FrmSendMessage(int driverId, int clientId)
			: this(driverId)
		{
			this.clientId = clientId;

			// The templates were loaded for the default client in this(); load them again for
			// the given client.
			smsTemplatesDataTable = null;
			smsComboBox.DataSource = _SmsTemplates;
		}

		private delegate void EnableControlsDelegate(bool enable);
		private delegate string SendSMSDelegate();
		private delegate void ShowResultsMessageBoxDelegate(string results);
		private delegate void SetProgressDelegate(int value);

		/// <summary>
		/// Caps the text box length and seeds the remaining-characters counter.
		/// </summary>
		private const int SmsLength = 160;
		private int driverId = 0;
		/// <summary>
		/// Starts as the session's client; the two-argument constructor replaces it.
		/// </summary>
		private int clientId = TrackData.ClientId;
		private DataTable driversDataTable = null;
		private DataTable smsTemplatesDataTable = null;
		private bool bussy = false;
		private Jalterex.Logging.ILog log;

		private void FrmSendMessage_Load(object sender, EventArgs e)
		{
			// Reading the property loads the drivers on first use; if loading fails it is null and
			// the grid stays empty.
			driversGridView.DataSource = _DriversDataTable;
			driversGridView.Sort(Driver, ListSortDirection.Ascending);

			btSend.Enabled = false;

			// With the parameterless constructor driverId is 0; when no row has that id,
			// FindDriverRow returns null and nothing is ticked.
			SelectDriverRow(FindDriverRow(driverId), true);
		}

		private void btSend_Click(object sender, EventArgs e)
		{
			if (XtraMessageBox.Show(this, Properties.Resources.SMS2DriversConfirmMsg, Properties.Resources.Sms, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Stays true until SendSmsCallback finishes, so FrmSendMessage_FormClosing refuses
				// to close the form meanwhile.
				bussy = true;

				EnableControls(false);

				SendSMSDelegate deleg = SendSms;

				// SendSms runs on a thread-pool thread; the delegate itself is passed as the state
				// so the callback can call EndInvoke on it.
				deleg.BeginInvoke(new AsyncCallback(SendSmsCallback), deleg);
			}
		}
		private void tbMessages_TextChanged(object sender, EventArgs e)
		{
			// Shows how many characters are left, e.g. 40 typed leaves "120".
			lbSpace.Text = (SmsLength - tbMessages.Text.Length).ToString(CultureInfo.CurrentCulture);
			CheckAllowSendSms();
		}
		private void btClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void allLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SelectAllDrivers(true);
		}
		private void unselectLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SelectAllDrivers(false);
		}
		private void smsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is the template's Text column; the empty placeholder row clears the
			// message and so disables Send.
			tbMessages.Text = smsComboBox.SelectedValue.ToString();
			CheckAllowSendSms();
		}
		private void driversGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			CheckAllowSendSms();
		}
		private void SelectDriverRow(DataGridViewRow row, bool select)
		{
			if (row != null)
			{
				row.Cells["Selected"].Value = select;
			}
		}
		private DataGridViewRow FindDriverRow(int findDriverId)
		{
			foreach (DataGridViewRow dgvr in driversGridView.Rows)
			{
				// Assumes every Id cell holds an int.
				if ((int)dgvr.Cells["Id"].Value == findDriverId)
				{
					return dgvr;
				}
			}

			return null;
		}
		private void SelectAllDrivers(bool select)
		{
			foreach (DataGridViewRow row in driversGridView.Rows)
			{
				SelectDriverRow(row, select);
			}
		}
		private void CheckAllowSendSms()
		{
			// Send needs both a non-empty message and at least one ticked driver.
			if ((tbMessages.Text.Length != 0) && (_SelectedDriversCount > 0))
			{
				btSend.Enabled = true;
			}
			else
			{
				btSend.Enabled = false;
			}
		}
		private static string BuildSendSmsResultStr(string driverName, int result)
		{
			// A result code of 3 looks up the resource "SMS2DriverResult_3"; a missing key falls
			// back to the unknown-error text.
			string errorKey = string.Format(CultureInfo.InvariantCulture, "SMS2DriverResult_{0}", result);
			string errorValue = Properties.Resources.ResourceManager.GetString(errorKey);

			if (string.IsNullOrEmpty(errorValue))
			{
				errorValue = Properties.Resources.SMS2DriverResult_UnknownError;
			}

			string resultStr = string.Format(CultureInfo.CurrentCulture, Properties.Resources.SMS2DriverTo, driverName, errorValue);

			return resultStr;
		}
		private void SetProgress(int total, int current)
		{
			// With total 3, delta is 33 and the steps give 33, 66, then exactly 100 on the last;
			// with more than 100 drivers delta is 0, so the bar stays at 0 until the final step.
			int delta = 100 / total;
			int value = (current == total) ? 100 : current * delta;
			SetProgress(value);
		}
		private void SetProgress(int value)
		{
			SetProgressDelegate setProgressVal = delegate(int progressValue)
			{
				toolStripProgressBar.Value = progressValue;
				toolStripStatusLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0}%", progressValue);

			};

			// Called from the worker thread during sending, so the update is queued onto the UI
			// thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(setProgressVal, value);
			}
			else
			{
				setProgressVal(value);
			}
		}
		/// <summary>
		/// Used both from the UI thread before sending and from the callback thread after it, hence
		/// the same marshalling as SetProgress.
		/// </summary>
		private void EnableControls(bool enableControls)
		{
			EnableControlsDelegate enableControlsVal = delegate(bool enable)
			{
				btSend.Enabled = enable;
				btClose.Enabled = enable;
				driversGridView.ReadOnly = !enable;
				selectAllButton.Enabled = enable;
				deselectAllButton.Enabled = enable;
				smsComboBox.Enabled = enable;
				tbMessages.ReadOnly = !enable;

				if (!enable)
				{
					toolStripProgressBar.Visible = true;
					toolStripStatusLabel.Visible = true;
				}
				else
				{
					toolStripProgressBar.Visible = false;
					toolStripStatusLabel.Visible = false;
				}
			};

			if (this.InvokeRequired)
			{
				this.BeginInvoke(enableControlsVal, enableControls);
			}
			else
			{
				enableControlsVal(enableControls);
			}
		}
		private string SendSms()
		{
			// SendSms runs off the UI thread, so grid and text box values are read synchronously
			// on the UI thread through Invoke.
			var selectedDriversCount = (int)Invoke(new Func<int>(() => _SelectedDriversCount));

			// Line breaks become spaces and carriage returns are dropped, so "a\r\nb" is sent as
			// "a b".
			string message = ((string)Invoke(new Func<string>(() => tbMessages.Text))).Substring(0).Replace("\n", " ").Replace("\r", "");

			StringBuilder resultBuilder = new StringBuilder();
			KeyValuePair<string, int>[] selectedDrivers = (KeyValuePair<string, int>[])Invoke(new Func<KeyValuePair<string, int>[]>(() => _SelectedDrivers));

			try
			{
				for (int i = 0; i < selectedDrivers.Length; i++)
				{
					string driverName = selectedDrivers[i].Key;
					int driverId = selectedDrivers[i].Value;

					// One service call per ticked driver, in grid order; the returned code becomes
					// one line of the results text.
					int resultCode = SessionData.Service.SendSMS2Driver(driverId, message, clientId);

					SetProgress(selectedDrivers.Length, i + 1);

					if (resultBuilder.Length == 0)
					{
						resultBuilder.AppendLine(Properties.Resources.Results);
					}

					resultBuilder.AppendLine(BuildSendSmsResultStr(driverName, resultCode));
				}
			}
			catch (SoapException ex)
			{
				var e = SoapExceptionParser.ExtractError(ex);

				// Hitting the SMS limit ends the loop quietly and returns the results gathered so
				// far; any other SOAP error leaves SendSms and surfaces in EndInvoke.
				if (e.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
				{
					MainForm.Instance.NotifySmsSendingStatus();
				}
				else
				{
					throw ex;
				}
			}

			return resultBuilder.ToString();
		}
		private void SendSmsCallback(IAsyncResult ar)
		{
			// Runs on the worker thread, so every UI action below goes through BeginInvoke or the
			// marshalling helpers.
			SendSMSDelegate del = ar.AsyncState as SendSMSDelegate;

			string result;

			try
			{
				// EndInvoke rethrows whatever SendSms threw; the result is then empty, so only the
				// error box appears.
				result = del.EndInvoke(ar);
			}
			catch (Exception)
			{
				result = string.Empty;

				ShowResultsMessageBoxDelegate showError = delegate(string details)
				{
					XtraMessageBox.Show(this, details, Properties.Resources.WebError);
				};

				BeginInvoke(showError, new object[] { _WebServiceErrorDetails });
			}

			if (result.Length > 0)
			{
				ShowResultsMessageBoxDelegate show = delegate(string results)
				{
					XtraMessageBox.Show(this, results, Properties.Resources.Sms, MessageBoxButtons.OK, MessageBoxIcon.Information);
				};

				var args = new object[] { result };

				BeginInvoke(show, args);
			}

			// Resets the bar before the controls are re-enabled and the busy flag is cleared.
			SetProgress(0);

			EnableControls(true);
			bussy = false;
		}
		#region private properties
		private DataTable _DriversDataTable
		{
			get
			{
				// The field stays null after a failed load, so the next read tries the service
				// again.
				if (driversDataTable == null)
				{
					try
					{
						driversDataTable = SessionData.Service.GetClientDrivers(clientId).Tables[0];
					}
					catch
					{
						XtraMessageBox.Show(this, _WebServiceErrorDetails, Properties.Resources.WebError);
					}

					if (driversDataTable != null)
					{
						// The added column has no values, so every row starts with DBNull in
						// Selected, which the readers treat as unticked.
						driversDataTable.Columns.Add("Selected", typeof(bool));
						driversDataTable.Locale = CultureInfo.InvariantCulture;
					}
				}

				return driversDataTable;
			}
		}
		private DataView _SmsTemplates
		{
			get
			{
				if (smsTemplatesDataTable == null)
				{
					DataTable dt = null;
					try
					{
						dt = SessionData.Service.GetSmsTemplates(clientId).Tables[0];
					}
					catch
					{
						XtraMessageBox.Show(this, _WebServiceErrorDetails, Properties.Resources.WebError);
					}

					if (dt != null)
					{
						// Prepends an empty-text placeholder so the combo box can offer "no
						// template"; the view is then sorted by Description.
						DataRow drNew = dt.NewRow();
						drNew["UserSmsId"] = 0;
						drNew["ClientId"] = DBNull.Value;
						drNew["Text"] = string.Empty;
						drNew["Description"] = "- - - - - - - - - - -";

						dt.Rows.InsertAt(drNew, 0);

						smsTemplatesDataTable = dt;
						smsTemplatesDataTable.Locale = CultureInfo.InvariantCulture;
						smsTemplatesDataTable.DefaultView.Sort = "Description ASC";
					}
				}

				if (smsTemplatesDataTable != null)
				{
					return smsTemplatesDataTable.DefaultView;
				}
				else
				{
					return null;
				}
			}
		}
		private int _SelectedDriversCount
		{
			get
			{
				int count = 0;

				// Commits a pending checkbox edit so the count sees the latest tick.
				driversGridView.EndEdit();

				foreach (DataGridViewRow dgvr in driversGridView.Rows)
				{
					// DBNull or false both count as unticked.
					bool selected = (dgvr.Cells["Selected"].Value != DBNull.Value) && (bool)dgvr.Cells["Selected"].Value;

					if (selected)
					{
						count++;
					}
				}

				return count;
			}
		}
		private KeyValuePair<string, int>[] _SelectedDrivers
		{
			get
			{
				List<KeyValuePair<string, int>> selectedDrivers = new List<KeyValuePair<string, int>>();

				driversGridView.EndEdit();

				foreach (DataGridViewRow dgvr in driversGridView.Rows)
				{
					bool selected = (dgvr.Cells["Selected"].Value != DBNull.Value) && (bool)dgvr.Cells["Selected"].Value;

					if (selected)
					{
						string driver = dgvr.Cells["Driver"].Value.ToString();
						int driverId = (int)dgvr.Cells["Id"].Value;

						selectedDrivers.Add(new KeyValuePair<string, int>(driver, driverId));
					}
				}

				// Pairs of driver name and id, in the grid's current order, sorted by name on
				// load.
				return selectedDrivers.ToArray();
			}
		}
		private string _WebServiceErrorDetails
		{
			get
			{
				// The resource is a format string; the newline is passed as its argument.
				string details = string.Format(CultureInfo.InvariantCulture, Properties.Resources.WebRequestErrorOnRecv, Environment.NewLine);

				return details;
			}
		}
		#endregion

		private void selectAllButton_Click(object sender, EventArgs e)
		{
			SelectAllDrivers(true);
		}

		private void deselectAllButton_Click(object sender, EventArgs e)
		{
			SelectAllDrivers(false);
		}

		private void driversGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 is the Selected checkbox. Committing at once makes CellValueChanged fire on
			// the click rather than when the cell loses focus. The tick is written with the edit
			// left: Mono's grid raises CellValueChanged while it commits the edit, and again for
			// each EndEdit of the count the handler takes, without end (the process died).
			if (e.ColumnIndex == 0 && e.RowIndex > -1 && e.RowIndex < driversGridView.Rows.Count)
			{
				var tick = driversGridView[0, e.RowIndex].EditedFormattedValue;
				driversGridView.CancelEdit();
				driversGridView[0, e.RowIndex].Value = tick;
			}
		}

		private void driversGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			var column = driversGridView.Columns[e.ColumnIndex];

			// Ticked rows get a light green background, others the normal window colour.
			if (column == Selected)
				driversGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = e.Value is DBNull == false && (bool)e.Value ? Color.FromArgb(192, 255, 192) : SystemColors.Window;

			if (column == Number)
				driversGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = e.Value is DBNull || e.Value.ToString().Length == 0 ? Color.Gray : SystemColors.WindowText;

		}

		private void driversGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex > -1)
			{
				var selectedCell = driversGridView[0, e.RowIndex];

				// Toggles the tick in column 0, treating DBNull as unticked, so a double click
				// anywhere on a row flips its selection.
				if(selectedCell.Value is DBNull || ((bool) selectedCell.Value) == false)
					selectedCell.Value = true;
				else
					selectedCell.Value = false;

				driversGridView.EndEdit();
			}
		}

		private void FrmSendMessage_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While a send is running, closing is cancelled, except when the task manager or a
			// Windows shutdown closes the form.
			if (e.CloseReason != CloseReason.TaskManagerClosing && e.CloseReason != CloseReason.WindowsShutDown && bussy)
			{
				e.Cancel = true;
			}
		}
	}
}
