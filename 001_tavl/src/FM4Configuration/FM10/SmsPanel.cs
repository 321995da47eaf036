/*
 * Edits a block of numbered configuration settings: an on/off flag, login, password, server phone,
 * incoming-call action and the authorized numbers stored under ids 1261 to 1269. SetDataBindings
 * clears old bindings, then CreateNewBindingSource reads each value from the base panel by id into
 * two private DataTables and wraps them in BindingSources for the editors and grid. PullData goes
 * the other way: it commits pending edits, reads the bound rows and writes each value back by id,
 * removing every "+" from phone numbers. PullData does nothing until a main binding source exists,
 * and it skips the numbers while the number source is null. Key-press filtering and cell
 * validation keep grid entries to digits with an optional leading plus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using tavl.Properties;

namespace tavl.FM4Configuration.FM10
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class SmsPanel : ConfigurationPanel
	{
		/// <summary>
		/// Matches the typing pattern's limit of 16 characters: sixteen digits, or a plus followed
		/// by up to fifteen digits.
		/// </summary>
		private const int MaxPhoneInputLen = 16;
		private const int SmsEnablePropId = 1250;
		private const string SmsEnablePropName = "SmsEnable";
		private const int SmsLoginPropId = 1252;
		private const string SmsLoginPropName = "SmsLogin";
		private const int SmsPassPropId = 1253;
		private const string SmsPassPropName = "SmsPassword";
		private const int SmsServerPhonePropId = 1260;
		private const string SmsServerPhonePropName = "SmsServerPhone";
		private const int OnIncomingCallId = 1251;
		private const string OnIncomingCallName = "OnIncomingCall";
		/// <summary>
		/// The first and last ids of the authorized-number block, which is read and written as one
		/// inclusive range.
		/// </summary>
		private const int SmsFirstAuthPhonePropId = 1261;
		private const int SmsLastAuthPhonePropId = 1269;
		private const string SmsAuthPhonePropName = "SmsAuthNumber";

		/// <summary>
		/// Tests text while it is being typed, so partial input must pass. The empty string
		/// matches, which lets a cell be cleared. For example, "+123" matches and "12+3" fails.
		/// </summary>
		private static readonly Regex PhoneNumberInputRegex =
			new Regex(@"^(\+?(\d){0,15}|(\d){0,16})$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		/// <summary>
		/// Tests a finished cell. It needs at least one digit, so "+" alone fails.
		/// </summary>
		private static readonly Regex PhoneNumberRegex =
			new Regex(@"^\+?\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		private readonly Telleza.Common.Fm10Modification _fm10Modification;
		/// <summary>
		/// A single-row table that backs the scalar settings. It is cleared and refilled on every
		/// rebind.
		/// </summary>
		private readonly DataTable _mainParameters;
		/// <summary>
		/// Holds one row per authorized number, in the order the range was returned.
		/// </summary>
		private readonly DataTable _numbersTable;
		private BindingSource _bindingSource;
		private BindingSource _authPhoneBindingSource;
		private IContainer components;
		private ErrorProvider phoneNumErrorProvider;
		private DevExpress.XtraEditors.TextEdit passwordTextBox;
		private DevExpress.XtraEditors.TextEdit loginTextBox;
		private DevExpress.XtraEditors.TextEdit serverPhoneTextBox;
		private DevExpress.XtraEditors.LookUpEdit smsEnableComboBox;
		private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
		private GridView authPhoneNumbersGridView;
		private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
		private RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem smsDataSendingLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem loginLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem passwordLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem serverPhoneNumberLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.LookUpEdit onIncomingCallLookUpEdit;
		private DevExpress.XtraLayout.LayoutControlItem onIncomingCallLayoutControlItem;

		public SmsPanel(Telleza.Common.Fm10Modification fm10Modification)
		{
			_fm10Modification = fm10Modification;

			InitializeComponent();

			smsEnableComboBox.SetDataSource(new KeyValuePair<int, string>[]
			{
				Telleza.Common.KeyValuePair.Create(0, tavl.Properties.Resources.Disable),
				Telleza.Common.KeyValuePair.Create(1, tavl.Properties.Resources.Enable)
			});

			onIncomingCallLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			onIncomingCallLookUpEdit.Initialize(
				new[]
				{
					Telleza.Common.KeyValuePair.Create(0, tavl.Properties.Resources.DoNothing),		// DoNothing
					Telleza.Common.KeyValuePair.Create(1, tavl.Properties.Resources.JustHangUp),		// JustHangUp
					Telleza.Common.KeyValuePair.Create(2, tavl.Properties.Resources.HangUpAndReportPositionWithSms)		// HangUpWithSms
				}, null);

			// dataset for binding
			_mainParameters = new DataTable {Locale = CultureInfo.InvariantCulture};
			_mainParameters.Columns.Add(SmsEnablePropName, typeof(int));
			_mainParameters.Columns.Add(SmsLoginPropName, typeof(string));
			_mainParameters.Columns.Add(SmsPassPropName, typeof(string));
			_mainParameters.Columns.Add(SmsServerPhonePropName, typeof(string));
			_mainParameters.Columns.Add(OnIncomingCallName, typeof(int));

			_numbersTable = new DataTable {Locale = CultureInfo.InvariantCulture};
			_numbersTable.Columns.Add(SmsAuthPhonePropName, typeof(string));

			authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
			authPhoneGridColumn.Name = SmsAuthPhonePropName;
			authPhoneGridColumn.Caption = tavl.Properties.Resources.Authorized_Phone_Numbers;
			// The designer sets the same limit. Assigning it here ties it to the constant.
			authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
			authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// This is the starting width. SetIndicatorWidth replaces it once the grid has rows.
			authPhoneNumbersGridView.IndicatorWidth = 40;

			authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
		}

		#region ConfigurationPanel methods

		public override void PullData()
		{
			base.PullData();

			// No rows or no binding source means nothing was bound, so there is nothing to write
			// back.
			if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null)
			{
				return;
			}

			// Commits any edit still open on the bound row so that the values read below include
			// it.
			_bindingSource.EndEdit();
			var r = (DataRowView)_bindingSource.Current;

			SetCurrentStatusParameterValue(SmsEnablePropId, r[SmsEnablePropName], Telleza.Common.ConfigurationParameterCategory.Setting);
			SetCurrentStatusParameterValue(SmsLoginPropId, r[SmsLoginPropName], Telleza.Common.ConfigurationParameterCategory.Setting);
			SetCurrentStatusParameterValue(SmsPassPropId, r[SmsPassPropName], Telleza.Common.ConfigurationParameterCategory.Setting);
			SetCurrentStatusParameterValue(OnIncomingCallId, r[OnIncomingCallName], Telleza.Common.ConfigurationParameterCategory.Setting);

			// A DBNull or missing value becomes an empty string. "+123" is written as "123".
			var number = r[SmsServerPhonePropName] as string ?? string.Empty;
			number = number.Replace("+", "");
			SetCurrentStatusParameterValue(SmsServerPhonePropId, number, Telleza.Common.ConfigurationParameterCategory.Setting);

			if (_authPhoneBindingSource == null)
			{
				return;
			}

			_authPhoneBindingSource.EndEdit();

			// PostEditor pushes the active grid cell's editor value into its row, so a cell still
			// being typed in is included.
			var numbers = new object[_authPhoneBindingSource.Count];
			authPhoneNumbersGridView.PostEditor();
			for (var i = 0; i < _authPhoneBindingSource.Count; i++)
			{
				r = (DataRowView)_authPhoneBindingSource[i];
				var phoneNumber = r[SmsAuthPhonePropName] as string;
				// Every slot gets a value. Empty or null cells become empty strings.
				numbers[i] = phoneNumber != null ? phoneNumber.Replace("+", "") : string.Empty;
			}

			SetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId, numbers,
				Telleza.Common.ConfigurationParameterCategory.Setting);
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Clears old bindings first because WinForms throws if the same property is bound twice
		/// when this runs again.
		/// </summary>
		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			smsEnableComboBox.DataBindings.Clear();
			loginTextBox.DataBindings.Clear();
			passwordTextBox.DataBindings.Clear();
			serverPhoneTextBox.DataBindings.Clear();
			onIncomingCallLookUpEdit.DataBindings.Clear();
			authPhoneNumbersGridControl.DataSource = null;

			// If any parameter is missing, the controls stay unbound and the grid stays empty.
			if (CreateNewBindingSource())
			{
				smsEnableComboBox.DataBindings.Add("EditValue", _bindingSource, SmsEnablePropName, false, DataSourceUpdateMode.OnPropertyChanged);

				// Text bindings turn formatting on. The lookup bindings above and below bind
				// EditValue without formatting.
				var binding = new Binding("Text", _bindingSource, SmsLoginPropName, true, DataSourceUpdateMode.OnPropertyChanged);
				loginTextBox.DataBindings.Add(binding);

				binding = new Binding("Text", _bindingSource, SmsPassPropName, true, DataSourceUpdateMode.OnPropertyChanged);
				passwordTextBox.DataBindings.Add(binding);

				binding = new Binding("Text", _bindingSource, SmsServerPhonePropName, true, DataSourceUpdateMode.OnPropertyChanged);
				serverPhoneTextBox.DataBindings.Add(binding);

				onIncomingCallLookUpEdit.DataBindings.Add("EditValue", _bindingSource, OnIncomingCallName, false, DataSourceUpdateMode.OnPropertyChanged);

				authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;

				// The indicator width is recomputed from the new row count.
				SetIndicatorWidth(authPhoneNumbersGridView);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Rebuilds both tables and binding sources from the current parameters. It returns false
		/// at the first parameter that comes back null. _bindingSource is assigned before the
		/// number range is read, so a missing range leaves the main source set and the number
		/// source null. PullData then writes the scalar values but not the numbers.
		/// </summary>
		private bool CreateNewBindingSource()
		{
			// Resets both sources so that a failed rebuild never leaves sources from an earlier
			// load.
			_bindingSource = null;
			_authPhoneBindingSource = null;
			_mainParameters.Clear();
			_numbersTable.Clear();

			var row = _mainParameters.NewRow();
			object value;
			if ((value = GetCurrentStatusParameterValue(SmsEnablePropId, Telleza.Common.ConfigurationParameterCategory.Setting)) == null)
			{
				return false;
			}
			row[SmsEnablePropName] = value;

			if ((value = GetCurrentStatusParameterValue(SmsLoginPropId, Telleza.Common.ConfigurationParameterCategory.Setting)) == null)
			{
				return false;
			}
			row[SmsLoginPropName] = value;
			if ((value = GetCurrentStatusParameterValue(SmsPassPropId, Telleza.Common.ConfigurationParameterCategory.Setting)) == null)
			{
				return false;
			}
			row[SmsPassPropName] = value;

			if ((value = GetCurrentStatusParameterValue(SmsServerPhonePropId, Telleza.Common.ConfigurationParameterCategory.Setting)) == null)
			{
				return false;
			}
			row[SmsServerPhonePropName] = value;

			if ((value = GetCurrentStatusParameterValue(OnIncomingCallId, Telleza.Common.ConfigurationParameterCategory.Setting)) == null)
			{
				return false;
			}
			row[OnIncomingCallName] = value;

			_mainParameters.Rows.Add(row);
			_bindingSource = new BindingSource(_mainParameters, string.Empty);

			var numbers =
				GetCurrentStatusParameterRange(SmsFirstAuthPhonePropId, SmsLastAuthPhonePropId,
					Telleza.Common.ConfigurationParameterCategory.Setting);
			if (numbers == null)
			{
				return false;
			}

			// Each returned value becomes one row in the same order, and PullData writes the rows
			// back in that order.
			foreach (var number in numbers)
			{
				row = _numbersTable.NewRow();
				row[SmsAuthPhonePropName] = number;
				_numbersTable.Rows.Add(row);
			}

			_authPhoneBindingSource = new BindingSource(_numbersTable, string.Empty);
			return true;
		}

		/// <summary>
		/// An empty field is accepted. Any other text must parse as a long, and cancelling keeps
		/// focus in the field. "+123" parses because a leading sign is allowed; "12a" does not.
		/// </summary>
		private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
		{
			var str = serverPhoneTextBox.Text;
			if (string.IsNullOrEmpty(str))
			{
				e.Cancel = false;
				return;
			}

			long num;
			e.Cancel = !long.TryParse(str, out num);
		}

		/// <summary>
		/// Builds the text the key would produce by removing the selection and inserting the
		/// character at the caret, then rejects the key if that text fails the typing pattern.
		/// Example: with "+12" and the caret at the end, '3' gives "+123" and is allowed, while '+'
		/// gives "+12+" and is suppressed.
		/// </summary>
		private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			var textEdit = sender as TextEdit;
			if (textEdit == null)
			{
				return;
			}

			var s = new StringBuilder(textEdit.Text);
			var selectionLen = textEdit.SelectionLength;

			if (selectionLen != 0)
			{
				var pos = textEdit.SelectionStart;
				s.Remove(pos, selectionLen);
			}

			var pos1 = textEdit.SelectionStart;
			s.Insert(pos1, e.KeyChar);

			var match = PhoneNumberInputRegex.Match(s.ToString());

			// Backspace (char 8) is always let through, even though inserting it into the
			// candidate makes the match fail.
			if (!match.Success && e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			// Negative handles belong to non-data rows and keep their default text.
			if (e.RowHandle >= 0)
			{
				// Zero-pads row numbers to the digit count of the row total. With 12 rows the
				// format is "{0:D2}", so handle 0 shows "01".
				var format = string.Concat("{0:D", authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length, "}");
				e.Info.DisplayText = string.Format(format, e.RowHandle + 1);
			}
		}

		private void SetIndicatorWidth(GridView gridView)
		{
			if (gridView.RowCount > 0)
			{
				// The width is 25 pixels plus 6 per digit of the row count: 9 rows give 31 and 12
				// rows give 37. With no rows, the earlier width is kept.
				gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
			}
		}

		private void authPhoneNumbersGridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			var str = e.Value.ToString();

			var match = PhoneNumberRegex.Match(str);

			// Empty cells are accepted. Any other text that fails the pattern is refused.
			if (str.Length > 0 && !match.Success)
			{
				e.Valid = false;
				e.ErrorText = "Entered phone number does not meet the standard";
			}
		}

		#endregion

		#region IDispose

		/// <summary>
		/// Disposes designer components such as the error provider, then lets the base panel
		/// dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Creates the controls and layout. Captions, the server-phone mask and the lookup buttons
		/// and columns come from the resource file, and the grid's row-indicator and validation
		/// handlers and the server-phone Validating handler are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
			this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.passwordTextBox = new DevExpress.XtraEditors.TextEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.onIncomingCallLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.smsEnableComboBox = new DevExpress.XtraEditors.LookUpEdit();
			this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
			this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.loginTextBox = new DevExpress.XtraEditors.TextEdit();
			this.serverPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.smsDataSendingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.loginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.serverPhoneNumberLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.onIncomingCallLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.onIncomingCallLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smsDataSendingLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneNumberLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.onIncomingCallLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.layoutControl1);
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
			// passwordTextBox
			// 
			resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Properties.MaxLength = 5;
			this.passwordTextBox.StyleController = this.layoutControl1;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.onIncomingCallLookUpEdit);
			this.layoutControl1.Controls.Add(this.smsEnableComboBox);
			this.layoutControl1.Controls.Add(this.authPhoneNumbersGridControl);
			this.layoutControl1.Controls.Add(this.loginTextBox);
			this.layoutControl1.Controls.Add(this.serverPhoneTextBox);
			this.layoutControl1.Controls.Add(this.passwordTextBox);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// onIncomingCallLookUpEdit
			// 
			resources.ApplyResources(this.onIncomingCallLookUpEdit, "onIncomingCallLookUpEdit");
			this.onIncomingCallLookUpEdit.Name = "onIncomingCallLookUpEdit";
			this.onIncomingCallLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEdit1.Properties.Buttons"))))});
			this.onIncomingCallLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEdit1.Properties.Columns"), resources.GetString("lookUpEdit1.Properties.Columns1"))});
			this.onIncomingCallLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
			this.onIncomingCallLookUpEdit.StyleController = this.layoutControl1;
			// 
			// smsEnableComboBox
			// 
			resources.ApplyResources(this.smsEnableComboBox, "smsEnableComboBox");
			this.smsEnableComboBox.Name = "smsEnableComboBox";
			this.smsEnableComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("smsEnableComboBox.Properties.Buttons"))))});
			this.smsEnableComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("smsEnableComboBox.Properties.Columns"), resources.GetString("smsEnableComboBox.Properties.Columns1"))});
			this.smsEnableComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
			this.smsEnableComboBox.StyleController = this.layoutControl1;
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
			// loginTextBox
			// 
			resources.ApplyResources(this.loginTextBox, "loginTextBox");
			this.loginTextBox.Name = "loginTextBox";
			this.loginTextBox.Properties.MaxLength = 5;
			this.loginTextBox.StyleController = this.layoutControl1;
			// 
			// serverPhoneTextBox
			// 
			resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
			this.serverPhoneTextBox.Name = "serverPhoneTextBox";
			this.serverPhoneTextBox.Properties.Mask.EditMask = resources.GetString("serverPhoneTextBox.Properties.Mask.EditMask");
			this.serverPhoneTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("serverPhoneTextBox.Properties.Mask.MaskType")));
			this.serverPhoneTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("serverPhoneTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
			this.serverPhoneTextBox.StyleController = this.layoutControl1;
			this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating_1);
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.smsDataSendingLayoutControlItem,
            this.loginLayoutControlItem,
            this.passwordLayoutControlItem,
            this.serverPhoneNumberLayoutControlItem,
            this.layoutControlItem5,
            this.onIncomingCallLayoutControlItem});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(752, 536);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// smsDataSendingLayoutControlItem
			// 
			this.smsDataSendingLayoutControlItem.Control = this.smsEnableComboBox;
			resources.ApplyResources(this.smsDataSendingLayoutControlItem, "smsDataSendingLayoutControlItem");
			this.smsDataSendingLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.smsDataSendingLayoutControlItem.Name = "smsDataSendingLayoutControlItem";
			this.smsDataSendingLayoutControlItem.Size = new System.Drawing.Size(732, 24);
			this.smsDataSendingLayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
			// 
			// loginLayoutControlItem
			// 
			this.loginLayoutControlItem.Control = this.loginTextBox;
			resources.ApplyResources(this.loginLayoutControlItem, "loginLayoutControlItem");
			this.loginLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.loginLayoutControlItem.Name = "loginLayoutControlItem";
			this.loginLayoutControlItem.Size = new System.Drawing.Size(732, 24);
			this.loginLayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
			// 
			// passwordLayoutControlItem
			// 
			this.passwordLayoutControlItem.Control = this.passwordTextBox;
			resources.ApplyResources(this.passwordLayoutControlItem, "passwordLayoutControlItem");
			this.passwordLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.passwordLayoutControlItem.Name = "passwordLayoutControlItem";
			this.passwordLayoutControlItem.Size = new System.Drawing.Size(732, 24);
			this.passwordLayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
			// 
			// serverPhoneNumberLayoutControlItem
			// 
			this.serverPhoneNumberLayoutControlItem.Control = this.serverPhoneTextBox;
			resources.ApplyResources(this.serverPhoneNumberLayoutControlItem, "serverPhoneNumberLayoutControlItem");
			this.serverPhoneNumberLayoutControlItem.Location = new System.Drawing.Point(0, 72);
			this.serverPhoneNumberLayoutControlItem.Name = "serverPhoneNumberLayoutControlItem";
			this.serverPhoneNumberLayoutControlItem.Size = new System.Drawing.Size(732, 24);
			this.serverPhoneNumberLayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.authPhoneNumbersGridControl;
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 120);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(732, 396);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextToControlDistance = 0;
			this.layoutControlItem5.TextVisible = false;
			// 
			// onIncomingCallLayoutControlItem
			// 
			this.onIncomingCallLayoutControlItem.Control = this.onIncomingCallLookUpEdit;
			resources.ApplyResources(this.onIncomingCallLayoutControlItem, "onIncomingCallLayoutControlItem");
			this.onIncomingCallLayoutControlItem.Location = new System.Drawing.Point(0, 96);
			this.onIncomingCallLayoutControlItem.Name = "onIncomingCallLayoutControlItem";
			this.onIncomingCallLayoutControlItem.Size = new System.Drawing.Size(732, 24);
			this.onIncomingCallLayoutControlItem.TextSize = new System.Drawing.Size(105, 13);
			// 
			// SmsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "SmsPanel";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.onIncomingCallLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smsDataSendingLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPhoneNumberLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.onIncomingCallLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
