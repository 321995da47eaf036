/*
 * Edits a device's SMS settings: an enable flag, a login, a password and a server phone, a range
 * of authorized phone numbers, and a comma-joined list of event numbers. SetDataBindings calls
 * CreateNewBindingSource to refill three in-memory DataTables from the current status parameters,
 * then binds the editors and grids to them. PullData walks the same binding sources the other way,
 * strips '+' from phone numbers and writes each value back by parameter ID. Key-press and
 * validating handlers limit phone input while typing and again on commit, and the week-time button
 * edits another parameter through a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using tavl.FM4Configuration;
using DevExpress.XtraEditors;
using Telleza.Common;
using NetTopologySuite.Geometries;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Text;

namespace tavl.FM4Configuration.FM33
{
	/// <summary>
	/// Builds on ConfigurationPanel, using its _table, panel and topLabel members and its parameter
	/// get and set methods; the constructor sets ParameterCategory to FM33.
	/// </summary>
	public class SmsPanel : ConfigurationPanel
	{
		/// <summary>
		/// Each *_PROP_ID is a parameter ID passed to the base accessors, and the matching
		/// *_PROP_NAME is the DataTable column that holds that value.
		/// </summary>
		private const int SMSENABLE_PROP_ID = 1250;

		private const string SMSENABLE_PROP_NAME = "SmsEnable";

		private const int SMSLOGIN_PROP_ID = 1252;

		private const string SMSLOGIN_PROP_NAME = "SmsLogin";

		private const int SMSPASS_PROP_ID = 1253;

		private const string SMSPASS_PROP_NAME = "SmsPassword";

		private const int SMSSERVERPHONE_PROP_ID = 1260;

		private const string SMSSERVERPHONE_PROP_NAME = "SmsServerPhone";

		/// <summary>
		/// This ID and SMSLASTAUTHPHONE_PROP_ID bound the range that is read and written in one
		/// call, with t2's rows mapped onto it in order.
		/// </summary>
		private const int SMSFIRSTAUTHPHONE_PROP_ID = 1261;

		private const int SMSLASTAUTHPHONE_PROP_ID = 1269;

		private const string SMSAUTHPHONE_PROP_NAME = "SmsAuthNumber";

		private const int SmsWeekTimeParameterID = 1273;

		/// <summary>
		/// Event numbers live under this one ID as a single comma-separated string, not as a range
		/// of IDs.
		/// </summary>
		private const int SMSEVENTLASTsmsEvent_PROP_ID = 150;
		private const string SMSEVENTsmsEvent_PROP_NAME = "SmsEventAuthNumber";

		/// <summary>
		/// Tests partial input while typing: an empty string, an optional '+' with up to 15 digits,
		/// or up to 16 bare digits. So '+123' passes, '12+3' fails, and 16 characters is the
		/// longest input it accepts.
		/// </summary>
		private static readonly Regex PhoneNumberInputRegex = new Regex("^(\\+?(\\d){0,15}|(\\d){0,16})$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		/// <summary>
		/// Tests a committed value: one or more digits with an optional leading '+'. The callers
		/// accept an empty string before this is applied.
		/// </summary>
		private static readonly Regex PhoneNumberRegex = new Regex("^\\+?\\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		/// <summary>
		/// t1 holds the single row of scalar settings, t2 one row per authorized number, and t3 the
		/// event numbers with their position in Nr.
		/// </summary>
		private DataTable t1;
		private DataTable t2;
		private DataTable t3;

		/// <summary>
		/// CreateNewBindingSource rebuilds these. One stays null when its parameter is missing, and
		/// PullData checks for that.
		/// </summary>
		private BindingSource _bindingSource;
		private BindingSource _authPhoneBindingSource;
		private BindingSource _smsEventsBindingSource;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
		private DevExpress.XtraEditors.SimpleButton smsWeekTimeButton;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.TextEdit passwordTextBox;
		private DevExpress.XtraEditors.TextEdit loginTextBox;
		private System.Windows.Forms.Label loginLabel;
		private System.Windows.Forms.Label serverPhoneLabel;
		private DevExpress.XtraEditors.TextEdit serverPhoneTextBox;
		private DevExpress.XtraEditors.LookUpEdit smsEnableComboBox;
		private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
		private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraGrid.GridControl smsEventsNumbersGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView smsEventNumbersGridView;
		private DevExpress.XtraGrid.Columns.GridColumn smsEventGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit smsEventRepositoryItemTextEdit;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		public SmsPanel()
		{
			InitializeComponent();

			// The lookup stores the pair's Key, 0 or 1, in EditValue and shows the localized Value
			// as its text.
			this.smsEnableComboBox.Properties.ValueMember = "Key";
			this.smsEnableComboBox.Properties.DisplayMember = "Value";

			this.smsEnableComboBox.Properties.DataSource = new[]
															   {
																   new KeyValuePair<int, string>(0, Properties.Resources.Disable),
																   new KeyValuePair<int, string>(1, Properties.Resources.Enable)
															   };
			this.smsEnableComboBox.Properties.ShowHeader = false;

			t1 = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
			t1.Columns.Add(SMSENABLE_PROP_NAME, typeof(int));
			t1.Columns.Add(SMSLOGIN_PROP_NAME, typeof(string));
			t1.Columns.Add(SMSPASS_PROP_NAME, typeof(string));
			t1.Columns.Add(SMSSERVERPHONE_PROP_NAME, typeof(string));

			t2 = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
			t2.Columns.Add(SMSAUTHPHONE_PROP_NAME, typeof(string));

			authPhoneGridColumn.FieldName = SMSAUTHPHONE_PROP_NAME;
			authPhoneGridColumn.Name = SMSAUTHPHONE_PROP_NAME;
			authPhoneGridColumn.Caption = Properties.Resources.PhoneNumber;
			// A limit of 16 matches the longest string PhoneNumberInputRegex accepts.
			authPhoneRepositoryItemTextEdit.MaxLength = 16;
			authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			authPhoneNumbersGridView.IndicatorWidth = 40;
			this.authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;

			t3 = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
			t3.Columns.Add("Nr", typeof(int));
			t3.Columns.Add(SMSEVENTsmsEvent_PROP_NAME, typeof(string));

			smsEventGridColumn.FieldName = SMSEVENTsmsEvent_PROP_NAME;
			smsEventGridColumn.Name = SMSEVENTsmsEvent_PROP_NAME;
			smsEventGridColumn.Caption = Properties.Resources.PhoneNumber;
			smsEventGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			smsEventRepositoryItemTextEdit.MaxLength = 16;
			smsEventNumbersGridView.IndicatorWidth = 40;
			this.smsEventRepositoryItemTextEdit.KeyPress += smsEventRepositoryItemTextEdit_KeyPress;

			ParameterCategory = ConfigurationParameterCategory.FM33;
		}

		/// <summary>
		/// Copies edited values back into the current status parameters in this order: scalar
		/// settings, then the authorized range, then the event list. It returns early when there is
		/// no base table or a needed binding source was not built.
		/// </summary>
		public override void PullData()
		{
			base.PullData();

			if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null || _smsEventsBindingSource == null)
				return;

			// EndEdit commits any pending edit on the current row before the row is read.
			_bindingSource.EndEdit();
			var row = (DataRowView)_bindingSource.Current;

			SetCurrentStatusParameterValue(SMSENABLE_PROP_ID, row[SMSENABLE_PROP_NAME]);
			SetCurrentStatusParameterValue(SMSLOGIN_PROP_ID, row[SMSLOGIN_PROP_NAME]);
			SetCurrentStatusParameterValue(SMSPASS_PROP_ID, row[SMSPASS_PROP_NAME]);

			// A DBNull cell gives null from 'as string', so it becomes an empty string; '+123' is
			// written as '123'.
			string smsServerPhoneValue = row[SMSSERVERPHONE_PROP_NAME] as string ?? string.Empty;
			smsServerPhoneValue = smsServerPhoneValue.Replace("+", "");
			SetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID, smsServerPhoneValue);

			if (_authPhoneBindingSource == null)
				return;

			_authPhoneBindingSource.EndEdit();

			var rangeValues = new object[_authPhoneBindingSource.Count];
			// PostEditor pushes a cell that is still being edited into the data source, so the
			// loop below sees it.
			authPhoneNumbersGridView.PostEditor();
			for (int i = 0; i < _authPhoneBindingSource.Count; i++)
			{
				row = (DataRowView)_authPhoneBindingSource[i];
				var phoneNumberValue = row[SMSAUTHPHONE_PROP_NAME] as string;
				phoneNumberValue = phoneNumberValue != null ? phoneNumberValue.Replace("+", "") : string.Empty;
				rangeValues[i] = phoneNumberValue;
			}

			// Values go to the IDs from first to last in grid row order.
			SetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID, rangeValues);

			if (_smsEventsBindingSource == null)
				return;

			_smsEventsBindingSource.EndEdit();

			var rangeValue = "";
			smsEventNumbersGridView.PostEditor();
			for (int i = 0; i < _smsEventsBindingSource.Count; i++)
			{
				row = (DataRowView)_smsEventsBindingSource[i];
				var smsEventValue = row[SMSEVENTsmsEvent_PROP_NAME] as string;
				if (smsEventValue != null)
				{
					smsEventValue = smsEventValue.Replace("+", "");
				}
				else
				{
					smsEventValue = string.Empty;
				}
				// Each value gets a trailing comma, and empty rows keep their place. Rows '+1', ''
				// and '2' build '1,,2,', and the Remove below trims it to '1,,2'.
				rangeValue += string.Format("{0},", smsEventValue);
			}
			rangeValue = rangeValue.Remove(rangeValue.Length - 1);
			SetCurrentStatusParameterValue(SMSEVENTLASTsmsEvent_PROP_ID, rangeValue);
		}

		

		/// <summary>
		/// Clears the old bindings and grid sources first, so a repeated call does not add a second
		/// binding to the same property.
		/// </summary>
		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			this.smsEnableComboBox.DataBindings.Clear();
			this.loginTextBox.DataBindings.Clear();
			this.passwordTextBox.DataBindings.Clear();
			this.serverPhoneTextBox.DataBindings.Clear();
			authPhoneNumbersGridControl.DataSource = null;
			smsEventsNumbersGridControl.DataSource = null;

			// When any parameter is missing, nothing is bound again and the editors stay cleared.
			if (CreateNewBindingSource())
			{
				// EditValue is bound without formatting so the int Key passes through unchanged,
				// while the text bindings below turn on formatting.
				this.smsEnableComboBox.DataBindings.Add("EditValue", this._bindingSource, SMSENABLE_PROP_NAME, false, DataSourceUpdateMode.OnPropertyChanged);

				var loginBinding = new Binding("Text", this._bindingSource, SMSLOGIN_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
				loginTextBox.DataBindings.Add(loginBinding);

				var smsPasswordBinding = new Binding("Text", this._bindingSource, SMSPASS_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
				passwordTextBox.DataBindings.Add(smsPasswordBinding);

				var smsServerPhoneBinding = new Binding("Text", this._bindingSource, SMSSERVERPHONE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
				serverPhoneTextBox.DataBindings.Add(smsServerPhoneBinding);

				authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
				// Called after the data source is set so that RowCount reflects the loaded rows.
				SetIndicatorWidth(authPhoneNumbersGridView);

				smsEventsNumbersGridControl.DataSource = _smsEventsBindingSource;
				SetIndicatorWidth(smsEventNumbersGridView);

				CheckSmsEnabled();
			}
		}

		/// <summary>
		/// Refills all three tables from the current parameters and returns false at the first
		/// missing value. Sources built before that point stay assigned, and later ones stay null.
		/// </summary>
		private bool CreateNewBindingSource()
		{
			_bindingSource = null;
			_authPhoneBindingSource = null;
			_smsEventsBindingSource = null;

			t1.Clear();
			t2.Clear();
			t3.Clear();
						

			// The row is added to t1 only after all four values are read, so an early return
			// leaves t1 empty.
			DataRow row = t1.NewRow();
			object value;

			if ((value = GetCurrentStatusParameterValue(SMSENABLE_PROP_ID)) == null)
				return false;
			row[SMSENABLE_PROP_NAME] = value;

			if ((value = GetCurrentStatusParameterValue(SMSLOGIN_PROP_ID)) == null)
				return false;
			row[SMSLOGIN_PROP_NAME] = value;

			if ((value = GetCurrentStatusParameterValue(SMSPASS_PROP_ID)) == null)
				return false;
			row[SMSPASS_PROP_NAME] = value;

			if ((value = GetCurrentStatusParameterValue(SMSSERVERPHONE_PROP_ID)) == null)
				return false;
			row[SMSSERVERPHONE_PROP_NAME] = value;

			t1.Rows.Add(row);
			_bindingSource = new BindingSource(t1, string.Empty);


			
			// Each element of the returned range becomes one t2 row, in order.
			var rangeValues = GetCurrentStatusParameterRange(SMSFIRSTAUTHPHONE_PROP_ID, SMSLASTAUTHPHONE_PROP_ID);
			if (rangeValues == null)
				return false;

			foreach (var rangeValue in rangeValues)
			{
				row = t2.NewRow();
				row[SMSAUTHPHONE_PROP_NAME] = rangeValue;
				t2.Rows.Add(row);
			}
			_authPhoneBindingSource = new BindingSource(t2, string.Empty);
			


			if ((value = GetCurrentStatusParameterValue(SMSEVENTLASTsmsEvent_PROP_ID)) == null)
				return false;
			// A stored value such as '1,,2' splits into three entries, with an empty middle one.
			var eventsSms = value.ToString().Split(',');

			// Always makes ten rows. Split entries past ten are dropped and missing ones become
			// empty, so '1,,2' fills rows 0 to 2 and leaves rows 3 to 9 empty.
			for (int i = 0; i < 10; i++)
			{
				object emailEvent;
				try
				{
					// An index past the end of the split array throws, and the catch turns that
					// into an empty entry.
					emailEvent = eventsSms[i];
				}
				catch
				{
					emailEvent = "";
				}
				DataRow emailEventRow = t3.NewRow();
				emailEventRow["Nr"] = i;
				emailEventRow[SMSEVENTsmsEvent_PROP_NAME] = emailEvent;
				t3.Rows.Add(emailEventRow);
			}
			_smsEventsBindingSource = new BindingSource(t3, string.Empty);

			return true;
		}

		/// <summary>
		/// Returns t3 itself, the same table the event grid edits.
		/// </summary>
		public DataTable smsEventDataTable { get { return this.t3; } }

		/// <summary>
		/// Does nothing when the week-time parameter is missing, and writes back only when the
		/// dialog returns OK. The using block disposes the dialog either way.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			object value = GetCurrentStatusParameterValue(SmsWeekTimeParameterID);
			if (value == null)
				return;

			using (var panel = new WeekDayMinutes(value.ToString(), "SMS Week Time"))
			{
				if (panel.ShowDialog(this) == DialogResult.OK)
				{
					string rowParameterValue = panel.GetRowParameterValue();
					SetCurrentStatusParameterValue(SmsWeekTimeParameterID, rowParameterValue);
				}
			}
		}

		/// <summary>
		/// Enables each direct child of panel that is neither a Label nor the enable lookup. The
		/// lookup's value is not read.
		/// </summary>
		private void CheckSmsEnabled()
		{
			foreach (Control control in this.panel.Controls)
			{
				if (!(control is Label) && !ReferenceEquals(control, this.smsEnableComboBox))
					control.Enabled = true;
			}
		}

		/// <summary>
		/// Accepts empty text. Otherwise the focus change is cancelled when long.TryParse rejects
		/// the text, for example letters or more than 19 digits; a leading '+' parses and is
		/// accepted.
		/// </summary>
		private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
		{
			var text = this.serverPhoneTextBox.Text;

			if (string.IsNullOrEmpty(text))
			{
				e.Cancel = false;
				return;
			}

			long index;
			e.Cancel = !long.TryParse(text, out index);
		}

		/// <summary>
		/// Rebuilds the text as it would look after this key, removing any selection and inserting
		/// the char at the caret, then rejects the key if the result fails PhoneNumberInputRegex.
		/// With '+12' and the caret at the end, '3' gives '+123' and is kept, while '+' gives
		/// '+12+' and is blocked.
		/// </summary>
		private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			var box = sender as TextEdit;
			if (box == null)
				return;

			StringBuilder inputDataBuilder = new StringBuilder(box.Text);

			var selectionLen = box.SelectionLength;
			if (selectionLen != 0)
			{
				var index = box.SelectionStart;
				inputDataBuilder.Remove(index, selectionLen);
			}

			inputDataBuilder.Insert(box.SelectionStart, e.KeyChar);

			var match = PhoneNumberInputRegex.Match(inputDataBuilder.ToString());
			// A backspace char makes the rebuilt text fail the regex, so it is let through
			// explicitly.
			if (!match.Success && e.KeyChar != (char)Keys.Back)
				e.Handled = true;
		}

		/// <summary>
		/// Uses the same rebuild-and-match logic as authPhoneRepositoryItemTextEdit_KeyPress, for
		/// the event-number editor.
		/// </summary>
		private void smsEventRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			var box = sender as TextEdit;
			if (box == null)
				return;

			StringBuilder inputDataBuilder = new StringBuilder(box.Text);

			var selectionLen = box.SelectionLength;
			if (selectionLen != 0)
			{
				var index = box.SelectionStart;
				inputDataBuilder.Remove(index, selectionLen);
			}

			inputDataBuilder.Insert(box.SelectionStart, e.KeyChar);

			var match = PhoneNumberInputRegex.Match(inputDataBuilder.ToString());
			if (!match.Success && e.KeyChar != (char)Keys.Back)
				e.Handled = true;
		}

		/// <summary>
		/// Runs the enabling pass again each time the lookup value changes.
		/// </summary>
		private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
		{
			CheckSmsEnabled();
		}

		/// <summary>
		/// Pads the one-based row number to the digit count of RowCount: with 12 rows the format is
		/// '{0:D2}', so handle 0 shows '01'.
		/// </summary>
		private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			// Do not paint indicators for group rows.
			if (e.RowHandle < 0) return;
			string format = "{0:D" + this.authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length.ToString() + "}";
			e.Info.DisplayText = String.Format(format, e.RowHandle + 1);
		}

		private void smsEventNumbersGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			if (e.RowHandle < 0) return;
			// The padding width comes from the authorized-phone grid's row count, not from this
			// grid's.
			string format = "{0:D" + this.authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length.ToString() + "}";
			e.Info.DisplayText = String.Format(format, e.RowHandle + 1);
		}

		/// <summary>
		/// The width is 25 plus 6 per digit of RowCount: 10 rows give 25 + 2 × 6 = 37. With zero
		/// rows, the width set earlier stays.
		/// </summary>
		private void SetIndicatorWidth(DevExpress.XtraGrid.Views.Grid.GridView gridView)
		{
			if (gridView.RowCount > 0)
				gridView.IndicatorWidth = 25 + ((gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length) * 6);
		}

		/// <summary>
		/// An empty value passes. A non-empty value that fails PhoneNumberRegex is marked invalid,
		/// and the grid shows ErrorText.
		/// </summary>
		private void authPhoneNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			string value = e.Value.ToString();
			Match m = PhoneNumberRegex.Match(value);
			if (value.Length > 0 && !m.Success)
			{
				e.Valid = false;
				e.ErrorText = "Entered phone number does not meet the standard";
			}

		}

		private void smsEventNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			string value = e.Value.ToString();
			Match m = PhoneNumberRegex.Match(value);
			if (value.Length > 0 && !m.Success)
			{
				e.Valid = false;
				e.ErrorText = "Entered phone number does not meet the standard";
			}
		}

		/// <summary>
		/// Disposes the components container, which owns phoneNumErrorProvider, then lets the base
		/// class dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, nests them in the group and table layouts, and attaches the event
		/// handlers; sizes and text come from resources through ApplyResources. Login and password
		/// are capped at 5 characters here. Layout is suspended and ISupportInitialize is begun for
		/// the whole setup, then resumed and ended.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
			this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.smsWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
			this.label2 = new System.Windows.Forms.Label();
			this.passwordTextBox = new DevExpress.XtraEditors.TextEdit();
			this.loginTextBox = new DevExpress.XtraEditors.TextEdit();
			this.loginLabel = new System.Windows.Forms.Label();
			this.serverPhoneLabel = new System.Windows.Forms.Label();
			this.serverPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
			this.smsEnableComboBox = new DevExpress.XtraEditors.LookUpEdit();
			this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
			this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.smsEventsNumbersGridControl = new DevExpress.XtraGrid.GridControl();
			this.smsEventNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.smsEventGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.smsEventRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smsEventsNumbersGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEventNumbersGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEventRepositoryItemTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.panel, "panel");
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
			resources.ApplyResources(this.topLabel, "topLabel");
			// 
			// phoneNumErrorProvider
			// 
			this.phoneNumErrorProvider.ContainerControl = this;
			// 
			// smsWeekTimeButton
			// 
			resources.ApplyResources(this.smsWeekTimeButton, "smsWeekTimeButton");
			this.smsWeekTimeButton.Name = "smsWeekTimeButton";
			this.smsWeekTimeButton.Click += new System.EventHandler(this.button1_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// passwordTextBox
			// 
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Properties.MaxLength = 5;
			// 
			// loginTextBox
			// 
			resources.ApplyResources(this.loginTextBox, "loginTextBox");
			this.loginTextBox.Name = "loginTextBox";
			this.loginTextBox.Properties.MaxLength = 5;
			// 
			// loginLabel
			// 
			resources.ApplyResources(this.loginLabel, "loginLabel");
			this.loginLabel.Name = "loginLabel";
			// 
			// serverPhoneLabel
			// 
			resources.ApplyResources(this.serverPhoneLabel, "serverPhoneLabel");
			this.serverPhoneLabel.Name = "serverPhoneLabel";
			// 
			// serverPhoneTextBox
			// 
			resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
			this.serverPhoneTextBox.Name = "serverPhoneTextBox";
			this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating_1);
			// 
			// smsEnableComboBox
			// 
			resources.ApplyResources(this.smsEnableComboBox, "smsEnableComboBox");
			this.smsEnableComboBox.Name = "smsEnableComboBox";
			this.smsEnableComboBox.Properties.Appearance.Options.UseTextOptions = true;
			this.smsEnableComboBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.smsEnableComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("smsEnableComboBox.Properties.Buttons"))))});
			this.smsEnableComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("smsEnableComboBox.Properties.Columns"), resources.GetString("smsEnableComboBox.Properties.Columns1"))});
			this.smsEnableComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
			this.smsEnableComboBox.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
			// 
			// authPhoneNumbersGridControl
			// 
			resources.ApplyResources(this.authPhoneNumbersGridControl, "authPhoneNumbersGridControl");
			this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
			this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
			this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.authPhoneRepositoryItemTextEdit});
			this.authPhoneNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.authPhoneNumbersGridView});
			// 
			// authPhoneNumbersGridView
			// 
			this.authPhoneNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.authPhoneGridColumn});
			this.authPhoneNumbersGridView.GridControl = this.authPhoneNumbersGridControl;
			this.authPhoneNumbersGridView.Name = "authPhoneNumbersGridView";
			this.authPhoneNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
			this.authPhoneNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
			this.authPhoneNumbersGridView.OptionsCustomization.AllowFilter = false;
			this.authPhoneNumbersGridView.OptionsCustomization.AllowGroup = false;
			this.authPhoneNumbersGridView.OptionsCustomization.AllowSort = false;
			this.authPhoneNumbersGridView.OptionsMenu.EnableColumnMenu = false;
			this.authPhoneNumbersGridView.OptionsView.ShowGroupPanel = false;
			this.authPhoneNumbersGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.authPhoneNumbersGridView_CustomDrawRowIndicator);
			this.authPhoneNumbersGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.authPhoneNumbersGridView_ValidatingEditor);
			// 
			// authPhoneGridColumn
			// 
			resources.ApplyResources(this.authPhoneGridColumn, "authPhoneGridColumn");
			this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
			this.authPhoneGridColumn.Name = "authPhoneGridColumn";
			// 
			// authPhoneRepositoryItemTextEdit
			// 
			resources.ApplyResources(this.authPhoneRepositoryItemTextEdit, "authPhoneRepositoryItemTextEdit");
			this.authPhoneRepositoryItemTextEdit.MaxLength = 16;
			this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.smsWeekTimeButton, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.smsEnableComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.serverPhoneLabel, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.serverPhoneTextBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.loginTextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.loginLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// smsEventsNumbersGridControl
			// 
			resources.ApplyResources(this.smsEventsNumbersGridControl, "smsEventsNumbersGridControl");
			this.smsEventsNumbersGridControl.MainView = this.smsEventNumbersGridView;
			this.smsEventsNumbersGridControl.Name = "smsEventsNumbersGridControl";
			this.smsEventsNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.smsEventRepositoryItemTextEdit});
			this.smsEventsNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.smsEventNumbersGridView});
			// 
			// smsEventNumbersGridView
			// 
			this.smsEventNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.smsEventGridColumn});
			this.smsEventNumbersGridView.GridControl = this.smsEventsNumbersGridControl;
			this.smsEventNumbersGridView.Name = "smsEventNumbersGridView";
			this.smsEventNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
			this.smsEventNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
			this.smsEventNumbersGridView.OptionsCustomization.AllowFilter = false;
			this.smsEventNumbersGridView.OptionsCustomization.AllowGroup = false;
			this.smsEventNumbersGridView.OptionsCustomization.AllowSort = false;
			this.smsEventNumbersGridView.OptionsMenu.EnableColumnMenu = false;
			this.smsEventNumbersGridView.OptionsView.ShowGroupPanel = false;
			this.smsEventNumbersGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.smsEventNumbersGridView_CustomDrawRowIndicator);
			this.smsEventNumbersGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.smsEventNumbersGridView_ValidatingEditor);
			// 
			// smsEventGridColumn
			// 
			resources.ApplyResources(this.smsEventGridColumn, "smsEventGridColumn");
			this.smsEventGridColumn.ColumnEdit = this.smsEventRepositoryItemTextEdit;
			this.smsEventGridColumn.Name = "smsEventGridColumn";
			// 
			// smsEventRepositoryItemTextEdit
			// 
			resources.ApplyResources(this.smsEventRepositoryItemTextEdit, "smsEventRepositoryItemTextEdit");
			this.smsEventRepositoryItemTextEdit.MaxLength = 16;
			this.smsEventRepositoryItemTextEdit.Name = "smsEventRepositoryItemTextEdit";
			// 
			// groupControl1
			// 
			this.tableLayoutPanel4.SetColumnSpan(this.groupControl1, 2);
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.authPhoneNumbersGridControl, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.tableLayoutPanel5);
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Name = "groupControl3";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.smsEventsNumbersGridControl, 0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.groupControl1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.groupControl3, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.groupControl2, 0, 1);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// SmsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "SmsPanel";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.smsEventsNumbersGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEventNumbersGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEventRepositoryItemTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
