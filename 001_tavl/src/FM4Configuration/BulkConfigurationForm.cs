/*
 * Shows configuration templates in one grid and the client's objects in another, so that one
 * template can be sent to many objects in a single service call. LoadConfiguration copies the main
 * form's object table, fetches the configuration rows for those objects, relates the two by
 * ObjectId and binds both grids. Changing the status or template choice clears every selection and
 * rebuilds the object filter. A confirmed send locks the UI and calls SaveBulkConfigurationAsync.
 * The completion handler, subscribed in the constructor and removed on close, unlocks the UI and
 * reloads. The form refuses ordinary closes while a send is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using DevExpress.XtraEditors;
using Telleza.Common;
using tavl.FM4Configuration.AT1000;
using tavl.FM4Configuration.FM11;
using tavl.FM4Configuration.FM12;
using tavl.FM4Configuration.FM2;
using tavl.FM4Configuration.FM33;
using tavl.FM4Configuration.FM34;
using tavl.FM4Configuration.FM53;
using tavl.FM4Configuration.FM55;
using tavl.FM4Configuration.ON1110;
using tavl.Properties;
using Telleza.Common.Track;
using tavl.WebRef;
using Jalterex.Windows.Forms;

namespace tavl.FM4Configuration
{
	/// <summary>
	///   Represents a view which allows one to configure multiple objects simultaneously.
	/// </summary>
	public class BulkConfigurationForm : XtraForm
	{
		#region FIELDS

		/// <summary>
		/// Send-method codes stored in the template's SendMethod column and passed unchanged as the
		/// sendMethod argument of SaveBulkConfigurationAsync.
		/// </summary>
		private const int SENDMETH_GPRS = 0;
		private const int SENDMETH_SMS = 1;
		private const int SENDMETH_GPRSorSMS = 2;
		/// <summary>
		/// Status choice meaning "no status filter"; ApplyObjectListFilter leaves out the StatusId
		/// term for it.
		/// </summary>
		private const int STATUS_ALL = -1;
		/// <summary>
		/// Items for the send-method combo column: Key is the value written to the row, Value is
		/// the displayed text.
		/// </summary>
		private static readonly List<KeyValuePair<int, string>> CONFIG_SEND_METHOD_LIST = new List<KeyValuePair<int, string>>(new[]
		{
			new KeyValuePair<int, string>(SENDMETH_GPRS, Resources.SendMethod_GPRS),
			new KeyValuePair<int, string>(SENDMETH_SMS, Resources.SendMethod_SMS),
			new KeyValuePair<int, string>(SENDMETH_GPRSorSMS, Resources.SendMethod_GPRSorSMS)
		});

		/// <summary>
		/// Items for the Differential combo column: false is a full configuration and true a
		/// differential one. sendButton_Click reads the chosen value with Convert.ToBoolean.
		/// </summary>
		private static readonly List<KeyValuePair<bool, string>> CONFIG_SEND_TYPE_LIST = new List<KeyValuePair<bool, string>>(new[]
		{
			new KeyValuePair<bool, string>(false, Resources.ConfigurationType_Full),
			new KeyValuePair<bool, string>(true, Resources.ConfigurationType_Diff),
		});

		/// <summary>
		/// Items for the status filter combo. STATUS_ALL comes first, so it is the current item
		/// once the list is bound. The other keys are ConfigurationStatus values cast to int, so
		/// they compare with the objects' StatusId column.
		/// </summary>
		private static readonly List<KeyValuePair<int, string>> CONFIG_STATUS_LIST = new List<KeyValuePair<int, string>>(new[]
		{
			new KeyValuePair<int, string>(STATUS_ALL, Resources.ConfigurationStatus_All),
			new KeyValuePair<int, string>((int)ConfigurationStatus.Active, Resources.Active),
			new KeyValuePair<int, string>((int)ConfigurationStatus.Synchronizing, Resources.Synchronizing),
			new KeyValuePair<int, string>((int)ConfigurationStatus.Failure, Resources.Failure),
		});

		/// <summary>
		/// Template row that was current at the last position or list change. It is compared with
		/// the new current row so that selections and the filter are reset only when the module
		/// type changes or either row lacks one.
		/// </summary>
		private DataRowView _currentTemplateRv;
		/// <summary>
		/// True from a confirmed send until the completion handler has finished its reload;
		/// FormClosing cancels ordinary closes while it is set.
		/// </summary>
		private bool _bulkConfigProcessing;

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		///   Initializes a new instance of the <see cref="BulkConfigurationForm"/> class.
		/// </summary>
		public BulkConfigurationForm()
		{
			// The combo columns exist only after InitializeComponent, so their cell templates can
			// only be replaced after this call.
			this.InitializeComponent();
			this.TemplateColumnSendMethod.CellTemplate = new ValueComboBoxCell();
			this.TemplateColumnDifferential.CellTemplate = new ValueComboBoxCell();

			// The handler stays attached until FormClosed removes it.
			SessionData.Service.SaveBulkConfigurationCompleted += Service_SaveBulkConfigurationCompleted;
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Rebuilds both grids from fresh data. It runs on load, on refresh, after every template
		/// editor closes, after a delete, and after a bulk send completes. It returns early,
		/// leaving the grids as they were, when there is no object source or the service returns no
		/// data set.
		/// </summary>
		private void LoadConfiguration()
		{
			BindingSource objectsBindingSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
			if (objectsBindingSource == null)
				return;

			// Copying the table keeps the columns added below out of the main form's table.
			DataTable objectDt = ((DataTable)objectsBindingSource.DataSource).Copy();

			DataSet configSet = this.GetConfiguration(objectDt);
			if (configSet == null)
				return;

			// A DataRelation needs both tables in the same DataSet, so the object copy joins the
			// returned set before the relation is made.
			configSet.Tables.Add(objectDt);
			DataTable configDt = configSet.Tables["CONFIGURATION"];
			// Passing false creates no constraints, so an object need not have a configuration
			// row, and a configuration row need not match an object.
			DataRelation configRelation = new DataRelation("Object_Configuration",
				objectDt.Columns["ObjectId"],
				configDt.Columns["ObjectId"], false);
			configSet.Relations.Add(configRelation);
			objectDt.Columns.Add("Selected", typeof(bool));
			objectDt.Columns.Add("StatusId", typeof(int));
			objectDt.Columns.Add("ConfigTime", typeof(DateTime));

			// Only the first related configuration row supplies status and time. Objects without
			// one keep DBNull in both columns. Every row gets Selected = false so that the (bool)
			// cast in objectBindingSource_ListChanged never meets DBNull.
			foreach (DataRow row in objectDt.Rows)
			{
				DataRow[] childRows = row.GetChildRows(configRelation);
				if (childRows.Length > 0)
				{
					row["StatusId"] = childRows[0]["StatusId"];
					row["ConfigTime"] = childRows[0]["ConfigTime"];
				}
				row["Selected"] = false;
			}

			// Under Mono a grid bound before its columns got their data property names shows no
			// values after a reset of its binding source; the grids are bound again to the
			// sources once these hold the data.
			this.objectDataGridView.DataSource = this.templateDataGridView.DataSource = null;
			// Each reload builds new views, which resets both binding sources.
			// templateBindingSource_ListChanged then sees a Reset and reapplies the object filter.
			this.objectBindingSource.DataSource = new DataView(objectDt);
			this.templateBindingSource.DataSource = new DataView(configDt);
			this.objectDataGridView.DataSource = this.objectBindingSource;
			this.templateDataGridView.DataSource = this.templateBindingSource;

			// With no visible template, the object grid is read-only, SelectAllObjects does
			// nothing and CellFormatting greys the rows. The send button starts disabled until a
			// selection is committed.
			this.objectDataGridView.ReadOnly = this.templateBindingSource.Count == 0;
			this.sendButton.Enabled = false;

			// Seeds the comparison used by the next template position or list change.
			this._currentTemplateRv = this.templateBindingSource.Current as DataRowView;
		}




		/// <summary>
		/// Collects the ObjectId of every object row, converted with the invariant culture, and
		/// asks the service for all their configurations in one call. The result must hold a table
		/// named CONFIGURATION for LoadConfiguration to use. An empty object table sends an empty
		/// id array.
		/// </summary>
		private DataSet GetConfiguration(DataTable objectDt)
		{
			int[] objectIds = new int[objectDt.Rows.Count];

			for (int i = 0; i < objectDt.Rows.Count; i++)
				objectIds[i] = Convert.ToInt32(objectDt.Rows[i]["ObjectId"], NumberFormatInfo.InvariantInfo);

			DataSet response = SessionData.Service.GetConfigurationList(TrackData.ClientId, objectIds);

			return response;
		}


		/// <summary>
		/// Gives the template grid a short module label. FM4200 and FM4202 both show "FM4", FM203
		/// shows "FM2", and any other type shows its enum name, for example FM5300 shows "FM5300".
		/// </summary>
		private string FormattingModuleType(ModuleType moduleType)
		{
			switch (moduleType)
			{
				case ModuleType.FM4200: 
				case ModuleType.FM4202: 
					return "FM4";
				case ModuleType.FM203: 
					return "FM2";
				default:
					return moduleType.ToString();
			}
		}

		/// <summary>
		/// Builds the object view's RowFilter from the chosen status and the current template. For
		/// example, status Active and a template with ModuleTypeId 5 and ModuleTypeModificationId 2
		/// give "StatusId=n AND ModuleTypeId = 5 AND ModuleTypeModificationId = 2", where n is
		/// Active as an int. STATUS_ALL with no template module type gives an empty filter, which
		/// shows every object.
		/// </summary>
		private void ApplyObjectListFilter()
		{
			// Mono raises PositionChanged with no current status (while the form is built, and
			// when the status list is bound, before its first item is current); the filter is
			// applied once there is one.
			if (this.statusBindingSource.Position < 0)
				return;

			var filter = new StringBuilder();

			// Prepare a filter which selects all objects with specified config status id.
			var status = (KeyValuePair<int, string>)this.statusBindingSource.Current;
			if (status.Key != STATUS_ALL)
				filter.AppendFormat(CultureInfo.InvariantCulture, "StatusId={0}", status.Key);

			// Prepare a filter which selects all objects which match config module type.
			if (this.templateBindingSource.Position > -1)
			{
				var currentTemplateRv = (DataRowView)this.templateBindingSource.Current;
				if (!(currentTemplateRv["ModuleTypeId"] is DBNull))
				{
					if (filter.Length > 0)
						filter.Append(" AND ");

					filter.AppendFormat("ModuleTypeId = {0}", currentTemplateRv["ModuleTypeId"]);

					// The configuration table may have no modification column, and a row may hold
					// DBNull there; in either case objects are filtered by module type alone.
					if (currentTemplateRv.Row.Table.Columns.Contains("ModuleTypeModificationId")
						&& !(currentTemplateRv["ModuleTypeModificationId"] is DBNull))
					{
						filter.AppendFormat(" AND ModuleTypeModificationId = {0}", currentTemplateRv["ModuleTypeModificationId"]);
					}
				}
			}

			this.objectBindingSource.Filter = filter.ToString();
		}

		/// <summary>
		/// Clears Selected on every row of the table, not just the visible ones. sendButton_Click
		/// collects "Selected = True" over the whole table, so rows hidden by a new filter must not
		/// stay selected.
		/// </summary>
		private void ClearAllObjectSelections()
		{
			if (this.objectBindingSource.DataSource == null) return;

			var objectDt = ((DataView)this.objectBindingSource.DataSource).Table;
			foreach (DataRow row in objectDt.Rows)
				row["Selected"] = false;
		}

		/// <summary>
		/// Clears everything first, then sets Selected only on rows visible through the current
		/// filter. When select is false, the result is that nothing is selected.
		/// </summary>
		private void SelectAllObjects(bool select)
		{
			if (this.objectDataGridView.ReadOnly) return;

			ClearAllObjectSelections();

			if (select)
			{
				foreach (DataRowView row in this.objectBindingSource)
					row["Selected"] = true;
			}

			// Commits the pending row edit so the change reaches the table.
			this.objectBindingSource.EndEdit();
		}

		/// <summary>
		/// The using block disposes the editor once its modal dialog closes. The reload then shows
		/// any template it saved.
		/// </summary>
		private void ShowFormAndLoadConfiguration(ConfigurationXtraFormBase configurationForm)
		{
			using (configurationForm)
				configurationForm.ShowDialog(this);

			this.LoadConfiguration();
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// The status list is bound before LoadConfiguration. Its first PositionChanged therefore
		/// finds no object data yet, and the filter is applied again when the template list resets
		/// during the load.
		/// </summary>
		private void BulkConfigurationForm_Load(object sender, EventArgs e)
		{
			TemplateColumnSendMethod.DataSource = CONFIG_SEND_METHOD_LIST;
			TemplateColumnSendMethod.ValueMember = "Key";
			TemplateColumnSendMethod.DisplayMember = "Value";

			TemplateColumnDifferential.DataSource = CONFIG_SEND_TYPE_LIST;
			TemplateColumnDifferential.ValueMember = "Key";
			TemplateColumnDifferential.DisplayMember = "Value";

			this.statusBindingSource.DataSource = CONFIG_STATUS_LIST;

			this.configStatusComboBox.ValueMember = "Key";
			this.configStatusComboBox.DisplayMember = "Value";

			this.LoadConfiguration();
		}

		/// <summary>
		/// Only the module type column is rewritten, as the short label from FormattingModuleType.
		/// </summary>
		private void templateDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewColumn col = this.templateDataGridView.Columns[e.ColumnIndex];
			// A row without a template (the grid paints one before its rows are bound) has no
			// module type, and its cell is left as it is.
			if (col == this.TemplateColumnModuleTypeId && e.Value != null && !(e.Value is DBNull))
			{
				e.Value = this.FormattingModuleType((ModuleType)e.Value);
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// Status cells holding a value are replaced by localised text; values outside the listed
		/// cases show the enum's ToString. DBNull formats as an empty string, so objects without a
		/// configuration keep a blank cell. The Selected cell colours its whole row: green when
		/// ticked, and grey text whenever the grid is read-only.
		/// </summary>
		private void objectDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewColumn col = this.objectDataGridView.Columns[e.ColumnIndex];
			if (col == this.ObjectColumnStatus)
			{
				if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
				{
					switch ((ConfigurationStatus)e.Value)
					{
						case ConfigurationStatus.None:
							e.Value = Resources.ConfigurationStatus_None;
							break;
						case ConfigurationStatus.Active:
							e.Value = Resources.ConfigurationStatus_ACTIVE;
							break;
						case ConfigurationStatus.Failure:
							e.Value = Resources.ConfigurationStatus_FAILURE;
							break;
						case ConfigurationStatus.New:
							e.Value = Resources.ConfigurationStatus_NEW;
							break;
						case ConfigurationStatus.GlobalTemplate:
							e.Value = Resources.ConfigurationStatus_GLOBAL_TEMPLATE;
							break;
						case ConfigurationStatus.Template:
							e.Value = Resources.ConfigurationStatus_TEMPLATE;
							break;
						case ConfigurationStatus.Synchronizing:
							e.Value = Resources.ConfigurationStatus_SYNCHRONIZING;
							break;
						default:
							e.Value = ((ConfigurationStatus)e.Value).ToString();
							break;
					}

					e.FormattingApplied = true;
				}
			}
			else if (col == this.ObjectColumnSelected && e.Value != null)
			{
				this.objectDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = (bool)e.Value
					? Color.FromArgb(192, 255, 192)
					: SystemColors.Window;
				this.objectDataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = this.objectDataGridView.ReadOnly
					? Color.Gray
					: SystemColors.WindowText;

				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// A status change can hide selected rows, so all selections are cleared and the send
		/// button disabled before the new filter applies.
		/// </summary>
		private void statusBindingSource_PositionChanged(object sender, EventArgs e)
		{
			this.ClearAllObjectSelections();
			this.ApplyObjectListFilter();
			this.sendButton.Enabled = false;
		}

		/// <summary>
		/// The reset is skipped only when both the old and the new template have the same non-null
		/// ModuleTypeId. Moving between two templates of one module type keeps the selections and
		/// the current filter.
		/// </summary>
		private void templateBindingSource_PositionChanged(object sender, EventArgs e)
		{
			// Under Mono a new list announces its rows while the position is still -1, when
			// Current throws.
			var currentRv = this.templateBindingSource.Position < 0 ? null : this.templateBindingSource.Current as DataRowView;
			if (this._currentTemplateRv == null
				|| currentRv == null
				|| this._currentTemplateRv["ModuleTypeId"] is DBNull
				|| currentRv["ModuleTypeId"] is DBNull
				|| (ModuleType)this._currentTemplateRv["ModuleTypeId"] != (ModuleType)currentRv["ModuleTypeId"])
			{
				this.ClearAllObjectSelections();
				this.ApplyObjectListFilter();
			}

			this._currentTemplateRv = currentRv;
		}

		/// <summary>
		/// A Reset comes from LoadConfiguration replacing the data source, where the position need
		/// not change. It gets the same module type check as a position change.
		/// </summary>
		private void templateBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.Reset)
			{
				var currentRv = this.templateBindingSource.Current as DataRowView;
				if (this._currentTemplateRv == null
					|| currentRv == null
					|| this._currentTemplateRv["ModuleTypeId"] is DBNull
					|| currentRv["ModuleTypeId"] is DBNull
					|| (ModuleType)this._currentTemplateRv["ModuleTypeId"] != (ModuleType)currentRv["ModuleTypeId"])
				{
					this.ClearAllObjectSelections();
					this.ApplyObjectListFilter();
				}
				this._currentTemplateRv = currentRv;
			}
		}

		/// <summary>
		/// A committed Selected toggle arrives as ItemChanged. Only visible rows are scanned, which
		/// matches the send because hidden rows are always cleared when the filter changes.
		/// </summary>
		private void objectBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged)
			{
				// Check if there are any object selected. Enable send button only if there are any.
				bool anyObjectSelected = this.objectBindingSource.Cast<DataRowView>().Any(objectRowView => (bool)objectRowView["Selected"]);
				this.sendButton.Enabled = anyObjectSelected;
			}
		}

		private void selectAllButton_Click(object sender, EventArgs e)
		{
			this.SelectAllObjects(true);
		}

		private void deselectAllButton_Click(object sender, EventArgs e)
		{
			this.SelectAllObjects(false);
		}

		/// <summary>
		/// A checkbox click otherwise stays in grid edit mode until the cell is left. Ending the
		/// edit on the grid and then on the binding source commits it at once, so ItemChanged fires
		/// and the send button updates.
		/// </summary>
		private void objectDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && e.RowIndex < this.objectDataGridView.Rows.Count)
			{
				var currentColumn = this.objectDataGridView.Columns[e.ColumnIndex];
				if (currentColumn == this.ObjectColumnSelected)
				{
					this.objectDataGridView.EndEdit();
					this.objectBindingSource.EndEdit();
				}
			}
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			this.LoadConfiguration();
		}

		private void objectDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Suppress the data error.
		}

		/// <summary>
		/// After a Yes, the method locks every control that could change the template or the
		/// selection, then reads the current template's id, send method and differential flag. It
		/// sends the ids of all selected rows, in the grid's sort order. The UserState travels with
		/// the async call and comes back in the completion event for its ElapsedTime.
		/// </summary>
		private void sendButton_Click(object sender, EventArgs e)
		{
			//perform bulk configuration
			var confirmResult = RtlAwareMessageBox.Show(this, Resources.ConfirmBulkConfiguration, string.Empty,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if (confirmResult == DialogResult.Yes)
			{
				_bulkConfigProcessing = true;
				this.templateDataGridView.Enabled = false;
				this.objectDataGridView.ReadOnly = true;
				// Repainting now makes CellFormatting grey the rows, since ReadOnly has just
				// changed.
				this.objectDataGridView.Refresh();
				this.configStatusComboBox.Enabled = false;
				this.refreshButton.Enabled = false;
				this.sendButton.Enabled = false;

				// Visible is set before Text because progressStatusLabel_VisibleChanged clears the
				// text on every visibility change.
				this.progressStatusLabel.Visible = true;
				this.progressStatusLabel.Text = Resources.BulkConfiguration_Processing;

				// Commits any pending combo edit so the SendMethod and Differential read below are
				// the values the user chose.
				this.templateBindingSource.EndEdit();
				var templateRv = (DataRowView)this.templateBindingSource.Current;
				int configId = Convert.ToInt32(templateRv["ConfigurationId"], NumberFormatInfo.InvariantInfo);
				int sendMethod = Convert.ToInt32(templateRv["SendMethod"], NumberFormatInfo.InvariantInfo);
				bool differential = Convert.ToBoolean(templateRv["Differential"]);

				this.objectBindingSource.EndEdit();
				var selectedObjectRwWiew = new DataView(((DataView)this.objectBindingSource.DataSource).Table, "Selected = True",
					this.objectBindingSource.Sort, DataViewRowState.CurrentRows);

				int[] objectIds = new int[selectedObjectRwWiew.Count];

				for (int i = 0; i < selectedObjectRwWiew.Count; i++)
					objectIds[i] = Convert.ToInt32(selectedObjectRwWiew[i]["ObjectId"], NumberFormatInfo.InvariantInfo);

				MainForm.Log.InfoFormat("Starting bulk configuration, objects={0} ...", selectedObjectRwWiew.Count);

				SessionData.Service.SaveBulkConfigurationAsync(configId, differential, sendMethod, objectIds, new UserState());
			}
		}

		/// <summary>
		/// Errors are parsed from the SOAP fault. An "SmsLimit" code, compared case-insensitively,
		/// gets an information box; any other code is shown with its message, using the code as the
		/// caption. The UI is unlocked in every case. LoadConfiguration then disables the send
		/// button again, and the processing flag is cleared last, so the form cannot be closed
		/// during the reload.
		/// </summary>
		private void Service_SaveBulkConfigurationCompleted(object sender, SaveBulkConfigurationCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				var srError = e.Error as SoapException;
				var error = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(srError);

				MainForm.Log.ErrorFormat(Resources.BulkConfigurationError, error.ErrorCode, error.ErrorMessage);

				if (error.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
				{
					RtlAwareMessageBox.Show(this, Resources.SendingExpiredOROutOfSms,
						Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					RtlAwareMessageBox.Show(error.ErrorMessage, error.ErrorCode, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (e.Cancelled)
			{
				MainForm.Log.Info("Bulk configuration cancelled by user.");
				RtlAwareMessageBox.Show(Resources.OperationCancelledByUser, string.Empty, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
			else
			{
				MainForm.Log.InfoFormat("Bulk configuration completed, elapsed time {0}", ((UserState)e.UserState).ElapsedTime);
				RtlAwareMessageBox.Show(Resources.BulkConfigurationCompleted, string.Empty, MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}

			this.templateDataGridView.Enabled = true;
			this.progressStatusLabel.Visible = false;
			this.objectDataGridView.ReadOnly = false;
			this.objectDataGridView.Refresh();
			this.configStatusComboBox.Enabled = true;
			this.refreshButton.Enabled = true;
			this.sendButton.Enabled = true;

			this.LoadConfiguration();

			this._bulkConfigProcessing = false;
		}

		/// <summary>
		/// Any change of visibility clears the label, so hiding it after a send leaves no stale
		/// text behind.
		/// </summary>
		private void progressStatusLabel_VisibleChanged(object sender, EventArgs e)
		{
			this.progressStatusLabel.Text = string.Empty;
		}

		/// <summary>
		/// While a send is pending, closes caused by the task manager or a Windows shutdown go
		/// through; every other close is cancelled.
		/// </summary>
		private void BulkConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.TaskManagerClosing
				&& e.CloseReason != CloseReason.WindowsShutDown
				&& this._bulkConfigProcessing)
			{
				e.Cancel = true;
			}
		}

		private void BulkConfigurationForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unsubscribe to avoid memory leaking.
			SessionData.Service.SaveBulkConfigurationCompleted -= Service_SaveBulkConfigurationCompleted;
		}

		/// <summary>
		/// Opens the editor that matches the current template's module type. The modification is 0
		/// when the column is missing or DBNull and is cast to that editor's modification enum. The
		/// FM2, AT1000, FM12 and FM34 editors take only the id. A module type not listed opens
		/// nothing, but the grids still reload.
		/// </summary>
		private void editConfigurationTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRowView currentRv = this.templateBindingSource.Current as DataRowView;
			if (currentRv == null)
				return;

			int configId = Convert.ToInt32(currentRv["ConfigurationId"], NumberFormatInfo.InvariantInfo);
			ModuleType moduleType = (ModuleType)currentRv["ModuleTypeId"];

			int moduleModification = 0;
			if (currentRv.DataView.Table.Columns.Contains("ModuleTypeModificationId"))
			{
				moduleModification = currentRv["ModuleTypeModificationId"] is DBNull
				? 0
				: Convert.ToInt32(currentRv["ModuleTypeModificationId"]);
			}

			switch (moduleType)
			{
				case ModuleType.FM4200: 
				case ModuleType.FM4202: 
					using (var frm = new ConfigurationForm(configId, moduleType, (Fm42Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM203:
					using (var frm = new FM2.ConfigurationForm(configId))
						frm.ShowDialog(this);
					break;
				case ModuleType.AT1000:
					using (var frm = new AT1000.ConfigurationForm(configId))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM5300:
					using (var frm = new FM53.ConfigurationForm(configId, (Fm53Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM5500:
					using (var frm = new FM55.ConfigurationForm(configId, (Fm53Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM1000:
					using (var frm = new FM10.ConfigurationForm(configId, (Fm10Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM1100:
					using (var frm = new FM11.ConfigurationForm(configId, (Fm11Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM1200:
					using (var frm = new FM12.ConfigurationForm(configId))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM3300:
					using (var frm = new FM33.ConfigurationForm(configId, (Fm33Modification)moduleModification))
						frm.ShowDialog(this);
					break;
				case ModuleType.FM3400:
					using (var frm = new FM34.ConfigurationForm(configId))
						frm.ShowDialog(this);
					break;
				case ModuleType.ON1110:
					using (var frm = new ON1110.ConfigurationForm(configId, (On1110Modification)moduleModification))
						frm.ShowDialog(this);
					break;	
			}

			this.LoadConfiguration();
		}

		/// <summary>
		/// Deletes the current template through the service only after confirmation, then reloads
		/// so it leaves the grid.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRowView currentRv = this.templateBindingSource.Current as DataRowView;
			if (currentRv == null)
				return;

			var confirmResult = RtlAwareMessageBox.Show(this, Resources.ConfigurationForm_ConfirmDelete, string.Empty,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (confirmResult == DialogResult.Yes)
			{
				int configId = Convert.ToInt32(currentRv["ConfigurationId"], NumberFormatInfo.InvariantInfo);

				SessionData.Service.DeleteConfigurationTemplate(configId);
				this.LoadConfiguration();
			}
		}

		/// <summary>
		/// New-template handlers pass -1 where editing passes an existing ConfigurationId.
		/// </summary>
		private void newFM2ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var frm = new FM2.ConfigurationForm(-1))
				frm.ShowDialog(this);

			this.LoadConfiguration();
		}

		private void newFM4ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A new FM4 template always starts as FM4200 with modification 0.
			using (var frm = new ConfigurationForm(-1, ModuleType.FM4200, (Fm42Modification)0))
				frm.ShowDialog(this);

			this.LoadConfiguration();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Opening the template context menu, or its New submenu below, brings this form to the
		/// front.
		/// </summary>
		private void contextMenuStrip_Opened(object sender, EventArgs e)
		{
			this.BringToFront();
		}

		private void newToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			this.BringToFront();
		}

		private void newAT1000ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var frm = new tavl.FM4Configuration.AT1000.ConfigurationForm(-1))
				frm.ShowDialog(this);

			this.LoadConfiguration();
		}

		/// <summary>
		/// The designer wires baseToolStripMenuItem, the base entry under the FM53 submenu, to this
		/// handler.
		/// </summary>
		private void newFM53ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM53.ConfigurationForm(-1, Fm53Modification.Base));
		}

		private void fM5302ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM53.ConfigurationForm(-1, Fm53Modification.Fm5302));
		}

		private void newFM55ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM55.ConfigurationForm(-1, Fm53Modification.Fm5500));
		}

		private void hardware1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM33.ConfigurationForm(-1, Fm33Modification.Hardware1));
		}

		private void hardware2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM33.ConfigurationForm(-1, Fm33Modification.Hardware2));
		}

		private void hardware3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM33.ConfigurationForm(-1, Fm33Modification.Hardware3));
		}

		private void newFM34ConfigurationTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM34.ConfigurationForm(-1));
		}

		private void onHardware1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new ON1110.ConfigurationForm(-1, On1110Modification.Hardware1));
		}

		private void onHardware2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new ON1110.ConfigurationForm(-1, On1110Modification.Hardware2));
		}

		private void onHardware3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new ON1110.ConfigurationForm(-1, On1110Modification.Hardware3));
		}

		private void onHardware4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new ON1110.ConfigurationForm(-1, On1110Modification.Hardware4));
		}

		private void fm11BaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Base));
		}

		private void fM1110ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1110));
		}

		private void fM1111ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1111));
		}

		private void fM1120ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1120));
		}

		private void fM1121ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1121));
		}

		private void fM1122ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1122));
		}

		private void fM1130ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM11.ConfigurationForm(-1, Fm11Modification.Fm1130));
		}

		private void fm10BaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormAndLoadConfiguration(new FM10.ConfigurationForm(-1, Fm10Modification.Base));
		}

		#endregion

		#region DESIGNER

		/// <summary>
		/// Holds the binding sources and context menu created with it; Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel progressStatusLabel;
		private DataGridView templateDataGridView;
		private DataGridView objectDataGridView;

		private SplitContainerControl splitContainerControl1;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label3;
		private ComboBox configStatusComboBox;
		private SimpleButton selectAllButton;
		private SimpleButton deselectAllButton;
		private SimpleButton refreshButton;
		private SimpleButton sendButton;
		private SimpleButton closeButton;
		private TableLayoutPanel tableLayoutPanel1;

		private BindingSource templateBindingSource;
		private BindingSource objectBindingSource;
		private BindingSource statusBindingSource;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem editConfigurationTemplatesToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem newFM2ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem newFM4ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem newFM11ConfigurationTemplateToolStripMenuItem;
		private DataGridViewTextBoxColumn TemplateColumnName;
		private DataGridViewTextBoxColumn TemplateColumnModuleTypeId;
		private DataGridViewComboBoxColumn TemplateColumnSendMethod;
		private DataGridViewComboBoxColumn TemplateColumnDifferential;
		private DataGridViewCheckBoxColumn ObjectColumnSelected;
		private DataGridViewTextBoxColumn ObjectColumnNumber;
		private DataGridViewTextBoxColumn ObjectColumnStatus;
		private DataGridViewTextBoxColumn ObjectColumnConfigDate;
		private ToolStripMenuItem newAT1000ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem newFM53ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem baseToolStripMenuItem;
		private ToolStripMenuItem fM5302ToolStripMenuItem;
		private ToolStripMenuItem newFM33ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem hardware1ToolStripMenuItem;
		private ToolStripMenuItem hardware2ToolStripMenuItem;
		private ToolStripMenuItem hardware3ToolStripMenuItem;
		private ToolStripMenuItem newFM34ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem newON1110ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem onHardware1ToolStripMenuItem1;
		private ToolStripMenuItem onHardware2ToolStripMenuItem1;
		private ToolStripMenuItem onHardware3ToolStripMenuItem1;
		private ToolStripMenuItem onHardware4ToolStripMenuItem;
		private ToolStripMenuItem newFM55ConfigurationTemplateToolStripMenuItem;
		private ToolStripMenuItem newFM10ConfigurationTemplateToolStripMenuItem;

		private ToolStripMenuItem fm11BaseToolStripMenuItem;
		private ToolStripMenuItem fM1110ToolStripMenuItem;
		private ToolStripMenuItem fM1111ToolStripMenuItem;
		private ToolStripMenuItem fM1120ToolStripMenuItem;
		private ToolStripMenuItem fM1121ToolStripMenuItem;
		private ToolStripMenuItem fM1122ToolStripMenuItem;
		private ToolStripMenuItem fM1130ToolStripMenuItem;
		private ToolStripMenuItem fm10BaseToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem fM11YXToolStripMenuItem;

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkConfigurationForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.templateDataGridView = new System.Windows.Forms.DataGridView();
			this.TemplateColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TemplateColumnModuleTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TemplateColumnSendMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.TemplateColumnDifferential = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newAT1000ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM2ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM4ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM10ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fm10BaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM11ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fm11BaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1110ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1111ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1120ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1121ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1122ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM1130ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM11YXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM33ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hardware1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hardware2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hardware3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM34ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM53ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.baseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fM5302ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFM55ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newON1110ConfigurationTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.onHardware1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.onHardware2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.onHardware3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.onHardware4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editConfigurationTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.templateBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.objectDataGridView = new System.Windows.Forms.DataGridView();
			this.ObjectColumnSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ObjectColumnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ObjectColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ObjectColumnConfigDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.objectBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
			this.sendButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.configStatusComboBox = new System.Windows.Forms.ComboBox();
			this.statusBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.selectAllButton = new DevExpress.XtraEditors.SimpleButton();
			this.label3 = new System.Windows.Forms.Label();
			this.deselectAllButton = new DevExpress.XtraEditors.SimpleButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.progressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateDataGridView)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.templateBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectBindingSource)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.templateDataGridView);
			this.splitContainerControl1.Panel1.MinSize = 300;
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.objectDataGridView);
			this.splitContainerControl1.Panel2.Controls.Add(this.tableLayoutPanel1);
			this.splitContainerControl1.Panel2.Controls.Add(this.tableLayoutPanel2);
			this.splitContainerControl1.Panel2.MinSize = 500;
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.SplitterPosition = 300;
			// 
			// templateDataGridView
			// 
			this.templateDataGridView.AllowUserToAddRows = false;
			this.templateDataGridView.AllowUserToDeleteRows = false;
			this.templateDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.templateDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.templateDataGridView.AutoGenerateColumns = false;
			this.templateDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.templateDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.templateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.templateDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TemplateColumnName,
            this.TemplateColumnModuleTypeId,
            this.TemplateColumnSendMethod,
            this.TemplateColumnDifferential});
			this.templateDataGridView.ContextMenuStrip = this.contextMenuStrip;
			this.templateDataGridView.DataSource = this.templateBindingSource;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.templateDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.templateDataGridView, "templateDataGridView");
			this.templateDataGridView.MultiSelect = false;
			this.templateDataGridView.Name = "templateDataGridView";
			this.templateDataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.templateDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.templateDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.templateDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.templateDataGridView_CellFormatting);
			// 
			// TemplateColumnName
			// 
			this.TemplateColumnName.DataPropertyName = "Name";
			resources.ApplyResources(this.TemplateColumnName, "TemplateColumnName");
			this.TemplateColumnName.Name = "TemplateColumnName";
			this.TemplateColumnName.ReadOnly = true;
			// 
			// TemplateColumnModuleTypeId
			// 
			this.TemplateColumnModuleTypeId.DataPropertyName = "ModuleTypeId";
			resources.ApplyResources(this.TemplateColumnModuleTypeId, "TemplateColumnModuleTypeId");
			this.TemplateColumnModuleTypeId.Name = "TemplateColumnModuleTypeId";
			this.TemplateColumnModuleTypeId.ReadOnly = true;
			// 
			// TemplateColumnSendMethod
			// 
			this.TemplateColumnSendMethod.DataPropertyName = "SendMethod";
			resources.ApplyResources(this.TemplateColumnSendMethod, "TemplateColumnSendMethod");
			this.TemplateColumnSendMethod.Name = "TemplateColumnSendMethod";
			this.TemplateColumnSendMethod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.TemplateColumnSendMethod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// TemplateColumnDifferential
			// 
			this.TemplateColumnDifferential.DataPropertyName = "Differential";
			resources.ApplyResources(this.TemplateColumnDifferential, "TemplateColumnDifferential");
			this.TemplateColumnDifferential.Name = "TemplateColumnDifferential";
			this.TemplateColumnDifferential.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.TemplateColumnDifferential.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editConfigurationTemplatesToolStripMenuItem,
            this.deleteToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAT1000ConfigurationTemplateToolStripMenuItem,
            this.newFM2ConfigurationTemplateToolStripMenuItem,
            this.newFM4ConfigurationTemplateToolStripMenuItem,
            this.newFM10ConfigurationTemplateToolStripMenuItem,
            this.newFM11ConfigurationTemplateToolStripMenuItem,
            this.newFM33ConfigurationTemplateToolStripMenuItem,
            this.newFM34ConfigurationTemplateToolStripMenuItem,
            this.newFM53ConfigurationTemplateToolStripMenuItem,
            this.newFM55ConfigurationTemplateToolStripMenuItem,
            this.newON1110ConfigurationTemplateToolStripMenuItem});
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
			this.newToolStripMenuItem.DropDownOpened += new System.EventHandler(this.newToolStripMenuItem_DropDownOpened);
			// 
			// newAT1000ConfigurationTemplateToolStripMenuItem
			// 
			this.newAT1000ConfigurationTemplateToolStripMenuItem.Name = "newAT1000ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newAT1000ConfigurationTemplateToolStripMenuItem, "newAT1000ConfigurationTemplateToolStripMenuItem");
			this.newAT1000ConfigurationTemplateToolStripMenuItem.Click += new System.EventHandler(this.newAT1000ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// newFM2ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM2ConfigurationTemplateToolStripMenuItem.Name = "newFM2ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM2ConfigurationTemplateToolStripMenuItem, "newFM2ConfigurationTemplateToolStripMenuItem");
			this.newFM2ConfigurationTemplateToolStripMenuItem.Click += new System.EventHandler(this.newFM2ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// newFM4ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM4ConfigurationTemplateToolStripMenuItem.Name = "newFM4ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM4ConfigurationTemplateToolStripMenuItem, "newFM4ConfigurationTemplateToolStripMenuItem");
			this.newFM4ConfigurationTemplateToolStripMenuItem.Click += new System.EventHandler(this.newFM4ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// newFM10ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM10ConfigurationTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fm10BaseToolStripMenuItem});
			this.newFM10ConfigurationTemplateToolStripMenuItem.Name = "newFM10ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM10ConfigurationTemplateToolStripMenuItem, "newFM10ConfigurationTemplateToolStripMenuItem");
			// 
			// fm10BaseToolStripMenuItem
			// 
			this.fm10BaseToolStripMenuItem.Name = "fm10BaseToolStripMenuItem";
			resources.ApplyResources(this.fm10BaseToolStripMenuItem, "fm10BaseToolStripMenuItem");
			this.fm10BaseToolStripMenuItem.Click += new System.EventHandler(this.fm10BaseToolStripMenuItem_Click);
			// 
			// newFM11ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM11ConfigurationTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fm11BaseToolStripMenuItem,
            this.fM1110ToolStripMenuItem,
            this.fM1111ToolStripMenuItem,
            this.fM1120ToolStripMenuItem,
            this.fM1121ToolStripMenuItem,
            this.fM1122ToolStripMenuItem,
            this.fM1130ToolStripMenuItem,
            this.fM11YXToolStripMenuItem});
			this.newFM11ConfigurationTemplateToolStripMenuItem.Name = "newFM11ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM11ConfigurationTemplateToolStripMenuItem, "newFM11ConfigurationTemplateToolStripMenuItem");
			// 
			// fm11BaseToolStripMenuItem
			// 
			this.fm11BaseToolStripMenuItem.Name = "fm11BaseToolStripMenuItem";
			resources.ApplyResources(this.fm11BaseToolStripMenuItem, "fm11BaseToolStripMenuItem");
			this.fm11BaseToolStripMenuItem.Click += new System.EventHandler(this.fm11BaseToolStripMenuItem_Click);
			// 
			// fM1110ToolStripMenuItem
			// 
			this.fM1110ToolStripMenuItem.Name = "fM1110ToolStripMenuItem";
			resources.ApplyResources(this.fM1110ToolStripMenuItem, "fM1110ToolStripMenuItem");
			this.fM1110ToolStripMenuItem.Click += new System.EventHandler(this.fM1110ToolStripMenuItem_Click);
			// 
			// fM1111ToolStripMenuItem
			// 
			this.fM1111ToolStripMenuItem.Name = "fM1111ToolStripMenuItem";
			resources.ApplyResources(this.fM1111ToolStripMenuItem, "fM1111ToolStripMenuItem");
			this.fM1111ToolStripMenuItem.Click += new System.EventHandler(this.fM1111ToolStripMenuItem_Click);
			// 
			// fM1120ToolStripMenuItem
			// 
			this.fM1120ToolStripMenuItem.Name = "fM1120ToolStripMenuItem";
			resources.ApplyResources(this.fM1120ToolStripMenuItem, "fM1120ToolStripMenuItem");
			this.fM1120ToolStripMenuItem.Click += new System.EventHandler(this.fM1120ToolStripMenuItem_Click);
			// 
			// fM1121ToolStripMenuItem
			// 
			this.fM1121ToolStripMenuItem.Name = "fM1121ToolStripMenuItem";
			resources.ApplyResources(this.fM1121ToolStripMenuItem, "fM1121ToolStripMenuItem");
			this.fM1121ToolStripMenuItem.Click += new System.EventHandler(this.fM1121ToolStripMenuItem_Click);
			// 
			// fM1122ToolStripMenuItem
			// 
			this.fM1122ToolStripMenuItem.Name = "fM1122ToolStripMenuItem";
			resources.ApplyResources(this.fM1122ToolStripMenuItem, "fM1122ToolStripMenuItem");
			this.fM1122ToolStripMenuItem.Click += new System.EventHandler(this.fM1122ToolStripMenuItem_Click);
			// 
			// fM1130ToolStripMenuItem
			// 
			this.fM1130ToolStripMenuItem.Name = "fM1130ToolStripMenuItem";
			resources.ApplyResources(this.fM1130ToolStripMenuItem, "fM1130ToolStripMenuItem");
			this.fM1130ToolStripMenuItem.Click += new System.EventHandler(this.fM1130ToolStripMenuItem_Click);
			// 
			// fM11YXToolStripMenuItem
			// 
			this.fM11YXToolStripMenuItem.Name = "fM11YXToolStripMenuItem";
			resources.ApplyResources(this.fM11YXToolStripMenuItem, "fM11YXToolStripMenuItem");
			// 
			// newFM33ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM33ConfigurationTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hardware1ToolStripMenuItem,
            this.hardware2ToolStripMenuItem,
            this.hardware3ToolStripMenuItem});
			this.newFM33ConfigurationTemplateToolStripMenuItem.Name = "newFM33ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM33ConfigurationTemplateToolStripMenuItem, "newFM33ConfigurationTemplateToolStripMenuItem");
			// 
			// hardware1ToolStripMenuItem
			// 
			this.hardware1ToolStripMenuItem.Name = "hardware1ToolStripMenuItem";
			resources.ApplyResources(this.hardware1ToolStripMenuItem, "hardware1ToolStripMenuItem");
			this.hardware1ToolStripMenuItem.Click += new System.EventHandler(this.hardware1ToolStripMenuItem_Click);
			// 
			// hardware2ToolStripMenuItem
			// 
			this.hardware2ToolStripMenuItem.Name = "hardware2ToolStripMenuItem";
			resources.ApplyResources(this.hardware2ToolStripMenuItem, "hardware2ToolStripMenuItem");
			this.hardware2ToolStripMenuItem.Click += new System.EventHandler(this.hardware2ToolStripMenuItem_Click);
			// 
			// hardware3ToolStripMenuItem
			// 
			this.hardware3ToolStripMenuItem.Name = "hardware3ToolStripMenuItem";
			resources.ApplyResources(this.hardware3ToolStripMenuItem, "hardware3ToolStripMenuItem");
			this.hardware3ToolStripMenuItem.Click += new System.EventHandler(this.hardware3ToolStripMenuItem_Click);
			// 
			// newFM34ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM34ConfigurationTemplateToolStripMenuItem.Name = "newFM34ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM34ConfigurationTemplateToolStripMenuItem, "newFM34ConfigurationTemplateToolStripMenuItem");
			this.newFM34ConfigurationTemplateToolStripMenuItem.Click += new System.EventHandler(this.newFM34ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// newFM53ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM53ConfigurationTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baseToolStripMenuItem,
            this.fM5302ToolStripMenuItem});
			this.newFM53ConfigurationTemplateToolStripMenuItem.Name = "newFM53ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM53ConfigurationTemplateToolStripMenuItem, "newFM53ConfigurationTemplateToolStripMenuItem");
			// 
			// baseToolStripMenuItem
			// 
			this.baseToolStripMenuItem.Name = "baseToolStripMenuItem";
			resources.ApplyResources(this.baseToolStripMenuItem, "baseToolStripMenuItem");
			this.baseToolStripMenuItem.Click += new System.EventHandler(this.newFM53ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// fM5302ToolStripMenuItem
			// 
			this.fM5302ToolStripMenuItem.Name = "fM5302ToolStripMenuItem";
			resources.ApplyResources(this.fM5302ToolStripMenuItem, "fM5302ToolStripMenuItem");
			this.fM5302ToolStripMenuItem.Click += new System.EventHandler(this.fM5302ToolStripMenuItem_Click);
			// 
			// newFM55ConfigurationTemplateToolStripMenuItem
			// 
			this.newFM55ConfigurationTemplateToolStripMenuItem.Name = "newFM55ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newFM55ConfigurationTemplateToolStripMenuItem, "newFM55ConfigurationTemplateToolStripMenuItem");
			this.newFM55ConfigurationTemplateToolStripMenuItem.Click += new System.EventHandler(this.newFM55ConfigurationTemplateToolStripMenuItem_Click);
			// 
			// newON1110ConfigurationTemplateToolStripMenuItem
			// 
			this.newON1110ConfigurationTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onHardware1ToolStripMenuItem1,
            this.onHardware2ToolStripMenuItem1,
            this.onHardware3ToolStripMenuItem1,
            this.onHardware4ToolStripMenuItem});
			this.newON1110ConfigurationTemplateToolStripMenuItem.Name = "newON1110ConfigurationTemplateToolStripMenuItem";
			resources.ApplyResources(this.newON1110ConfigurationTemplateToolStripMenuItem, "newON1110ConfigurationTemplateToolStripMenuItem");
			// 
			// onHardware1ToolStripMenuItem1
			// 
			this.onHardware1ToolStripMenuItem1.Name = "onHardware1ToolStripMenuItem1";
			resources.ApplyResources(this.onHardware1ToolStripMenuItem1, "onHardware1ToolStripMenuItem1");
			this.onHardware1ToolStripMenuItem1.Click += new System.EventHandler(this.onHardware1ToolStripMenuItem_Click);
			// 
			// onHardware2ToolStripMenuItem1
			// 
			this.onHardware2ToolStripMenuItem1.Name = "onHardware2ToolStripMenuItem1";
			resources.ApplyResources(this.onHardware2ToolStripMenuItem1, "onHardware2ToolStripMenuItem1");
			this.onHardware2ToolStripMenuItem1.Click += new System.EventHandler(this.onHardware2ToolStripMenuItem_Click);
			// 
			// onHardware3ToolStripMenuItem1
			// 
			this.onHardware3ToolStripMenuItem1.Name = "onHardware3ToolStripMenuItem1";
			resources.ApplyResources(this.onHardware3ToolStripMenuItem1, "onHardware3ToolStripMenuItem1");
			this.onHardware3ToolStripMenuItem1.Click += new System.EventHandler(this.onHardware3ToolStripMenuItem_Click);
			// 
			// onHardware4ToolStripMenuItem
			// 
			this.onHardware4ToolStripMenuItem.Name = "onHardware4ToolStripMenuItem";
			resources.ApplyResources(this.onHardware4ToolStripMenuItem, "onHardware4ToolStripMenuItem");
			this.onHardware4ToolStripMenuItem.Click += new System.EventHandler(this.onHardware4ToolStripMenuItem_Click);
			// 
			// editConfigurationTemplatesToolStripMenuItem
			// 
			this.editConfigurationTemplatesToolStripMenuItem.Name = "editConfigurationTemplatesToolStripMenuItem";
			resources.ApplyResources(this.editConfigurationTemplatesToolStripMenuItem, "editConfigurationTemplatesToolStripMenuItem");
			this.editConfigurationTemplatesToolStripMenuItem.Click += new System.EventHandler(this.editConfigurationTemplatesToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// templateBindingSource
			// 
			this.templateBindingSource.AllowNew = false;
			this.templateBindingSource.Filter = "StatusId = 6";
			this.templateBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.templateBindingSource_ListChanged);
			this.templateBindingSource.PositionChanged += new System.EventHandler(this.templateBindingSource_PositionChanged);
			// 
			// objectDataGridView
			// 
			this.objectDataGridView.AllowUserToAddRows = false;
			this.objectDataGridView.AllowUserToDeleteRows = false;
			this.objectDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.objectDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.objectDataGridView.AutoGenerateColumns = false;
			this.objectDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.objectDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.objectDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.objectDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectColumnSelected,
            this.ObjectColumnNumber,
            this.ObjectColumnStatus,
            this.ObjectColumnConfigDate});
			this.objectDataGridView.DataSource = this.objectBindingSource;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.objectDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.objectDataGridView, "objectDataGridView");
			this.objectDataGridView.MultiSelect = false;
			this.objectDataGridView.Name = "objectDataGridView";
			this.objectDataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.objectDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.objectDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.objectDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectDataGridView_CellContentClick);
			this.objectDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.objectDataGridView_CellFormatting);
			this.objectDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.objectDataGridView_DataError);
			// 
			// ObjectColumnSelected
			// 
			this.ObjectColumnSelected.DataPropertyName = "Selected";
			this.ObjectColumnSelected.FillWeight = 40.60914F;
			resources.ApplyResources(this.ObjectColumnSelected, "ObjectColumnSelected");
			this.ObjectColumnSelected.Name = "ObjectColumnSelected";
			this.ObjectColumnSelected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ObjectColumnNumber
			// 
			this.ObjectColumnNumber.DataPropertyName = "Number";
			this.ObjectColumnNumber.FillWeight = 119.797F;
			resources.ApplyResources(this.ObjectColumnNumber, "ObjectColumnNumber");
			this.ObjectColumnNumber.Name = "ObjectColumnNumber";
			this.ObjectColumnNumber.ReadOnly = true;
			// 
			// ObjectColumnStatus
			// 
			this.ObjectColumnStatus.DataPropertyName = "StatusId";
			this.ObjectColumnStatus.FillWeight = 119.797F;
			resources.ApplyResources(this.ObjectColumnStatus, "ObjectColumnStatus");
			this.ObjectColumnStatus.Name = "ObjectColumnStatus";
			this.ObjectColumnStatus.ReadOnly = true;
			// 
			// ObjectColumnConfigDate
			// 
			this.ObjectColumnConfigDate.DataPropertyName = "ConfigTime";
			this.ObjectColumnConfigDate.FillWeight = 119.797F;
			resources.ApplyResources(this.ObjectColumnConfigDate, "ObjectColumnConfigDate");
			this.ObjectColumnConfigDate.Name = "ObjectColumnConfigDate";
			this.ObjectColumnConfigDate.ReadOnly = true;
			// 
			// objectBindingSource
			// 
			this.objectBindingSource.AllowNew = false;
			this.objectBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.objectBindingSource_ListChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.refreshButton, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.sendButton, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.closeButton, 3, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// refreshButton
			// 
			resources.ApplyResources(this.refreshButton, "refreshButton");
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// sendButton
			// 
			resources.ApplyResources(this.sendButton, "sendButton");
			this.sendButton.Name = "sendButton";
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Name = "closeButton";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.configStatusComboBox, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.selectAllButton, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.label3, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.deselectAllButton, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// configStatusComboBox
			// 
			resources.ApplyResources(this.configStatusComboBox, "configStatusComboBox");
			this.configStatusComboBox.DataSource = this.statusBindingSource;
			this.configStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.configStatusComboBox.FormattingEnabled = true;
			this.configStatusComboBox.Name = "configStatusComboBox";
			// 
			// statusBindingSource
			// 
			this.statusBindingSource.AllowNew = false;
			this.statusBindingSource.PositionChanged += new System.EventHandler(this.statusBindingSource_PositionChanged);
			// 
			// selectAllButton
			// 
			resources.ApplyResources(this.selectAllButton, "selectAllButton");
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// deselectAllButton
			// 
			resources.ApplyResources(this.deselectAllButton, "deselectAllButton");
			this.deselectAllButton.Name = "deselectAllButton";
			this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressStatusLabel});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.SizingGrip = false;
			// 
			// progressStatusLabel
			// 
			this.progressStatusLabel.Name = "progressStatusLabel";
			resources.ApplyResources(this.progressStatusLabel, "progressStatusLabel");
			this.progressStatusLabel.VisibleChanged += new System.EventHandler(this.progressStatusLabel_VisibleChanged);
			// 
			// BulkConfigurationForm
			// 
			this.AcceptButton = this.sendButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerControl1);
			this.Controls.Add(this.statusStrip);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BulkConfigurationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BulkConfigurationForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BulkConfigurationForm_FormClosed);
			this.Load += new System.EventHandler(this.BulkConfigurationForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.templateDataGridView)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.templateBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectBindingSource)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBindingSource)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
