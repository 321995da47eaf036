/*
 * Edits an FM11 device's SMS settings: an enable flag, login, password, server phone number, a
 * block of authorized phone numbers and a weekly time schedule. SetDataBindings reads the current
 * values into two private DataTables and binds the editors to them through BindingSources. The
 * scalar settings go into one row and the authorized numbers get one row each. PullData runs the
 * other way: it commits pending edits, strips plus signs from phone numbers and writes every value
 * back under the Tcp category. Phone input is limited by a regex mask on the server field and by a
 * key-press check on grid cells.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using tavl.Properties;

#endregion

namespace tavl.FM4Configuration.FM11
{
    public class SmsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Holds a single row with the four scalar settings. The *PropName constants name its
        /// columns and serve as binding members and row keys.
        /// </summary>
        private readonly DataTable _t1;
        /// <summary>
        /// One row per authorized number, in the order returned for the parameter ID range.
        /// </summary>
        private readonly DataTable _t2;
        private readonly int _smsEnablePropId;
        private readonly int _smsLoginPropId;
        private readonly int _smsPassPropId;
        /// <summary>
        /// The server phone is stored in the SecureNumber0 parameter, and the authorized numbers
        /// take the contiguous ID range from SecureNumber1 to SecureNumber9.
        /// </summary>
        private readonly int _smsServerPhonePropId;
        private readonly int _smsFirstAuthPhonePropId;
        private readonly int _smsLastAuthPhonePropId;
        private readonly int _smsWeekTimeParameterId;
        /// <summary>
        /// Matches the 16 in the \d{0,16} patterns, so MaxLength and regex agree on the longest
        /// number.
        /// </summary>
        private const int MaxPhoneInputLen = 16;
        private const string SmsEnablePropName = "SmsEnable";
        private const string SmsLoginPropName = "SmsLogin";
        private const string SmsPassPropName = "SmsPassword";
        private const string SmsServerPhonePropName = "SmsServerPhone";
        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        // Match input, not accepting first character of + sign.
        private const string PhoneNumberMask = @"\d{0,16}";

        // Match input, not accepting first character of + sign.
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^(?!\+)(\d{0,16})$",
            RegexOptions.CultureInvariant | RegexOptions.Compiled);

        // Match already done input, not accepting first character of + sign
        private static readonly Regex PhoneNumberRegex = new Regex(@"^(?!\+)\d*$",
            RegexOptions.CultureInvariant | RegexOptions.Compiled);

        /// <summary>
        /// Both sources are null after a failed CreateNewBindingSource; PullData checks for null
        /// before writing.
        /// </summary>
        private BindingSource _bindingSource;
        private BindingSource _authPhoneBindingSource;

        private IContainer components;
        private ErrorProvider phoneNumErrorProvider;
        private DevExpress.XtraEditors.SimpleButton smsWeekTimeButton;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit passwordTextBox;
        private Label passwordLabel;
        private DevExpress.XtraEditors.TextEdit loginTextBox;
        private Label loginLabel;
        private Label serverPhoneLabel;
        private DevExpress.XtraEditors.TextEdit serverPhoneTextBox;
        private DevExpress.XtraEditors.LookUpEdit smsEnableComboBox;
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
        private TableLayoutPanel tableLayoutPanel1;

        public SmsPanel(Fm11Modification modification)
        {
            // Must run first, because every later line configures controls that it creates.
            InitializeComponent();

            var idFetcher = new ParameterIdFetcher(modification);
            _smsEnablePropId = idFetcher.GetId(Parameter.SmsEnable);
            _smsLoginPropId = idFetcher.GetId(Parameter.SmsLogin);
            _smsPassPropId = idFetcher.GetId(Parameter.SmsPassword);
            _smsServerPhonePropId = idFetcher.GetId(Parameter.SecureNumber0);
            _smsFirstAuthPhonePropId = idFetcher.GetId(Parameter.SecureNumber1);
            _smsLastAuthPhonePropId = idFetcher.GetId(Parameter.SecureNumber9);
            _smsWeekTimeParameterId = idFetcher.GetId(Parameter.SmsWeekTime);

            smsEnableComboBox.Properties.ValueMember = "Key";
            smsEnableComboBox.Properties.DisplayMember = "Value";
            // The Key (0 or 1) is what is stored in the int SmsEnable column; the Value is only
            // the displayed text.
            smsEnableComboBox.Properties.DataSource = new[]
            {
                new KeyValuePair<int, string>(0, Resources.Disable),
                new KeyValuePair<int, string>(1, Resources.Enable)
            };
            smsEnableComboBox.Properties.ShowHeader = false;

            _t1 = new DataTable {Locale = CultureInfo.InvariantCulture};
            _t1.Columns.Add(SmsEnablePropName, typeof (int));
            _t1.Columns.Add(SmsLoginPropName, typeof (string));
            _t1.Columns.Add(SmsPassPropName, typeof (string));
            _t1.Columns.Add(SmsServerPhonePropName, typeof (string));

            _t2 = new DataTable {Locale = CultureInfo.InvariantCulture};
            _t2.Columns.Add(SmsAuthPhonePropName, typeof (string));

            // The RegEx mask lets the server field hold digits only, up to 16 of them.
            serverPhoneTextBox.Properties.MaxLength = MaxPhoneInputLen;
            serverPhoneTextBox.Properties.Mask.EditMask = PhoneNumberMask;
            serverPhoneTextBox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            serverPhoneTextBox.Properties.Mask.UseMaskAsDisplayFormat = true;

            authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            authPhoneGridColumn.Name = SmsAuthPhonePropName;
            authPhoneGridColumn.Caption = Resources.Authorized_Phone_Numbers;
            // Grid cells get no mask, so the KeyPress handler wired below and ValidatingEditor do
            // the filtering instead.
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;

            authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // Starting width; SetIndicatorWidth recomputes it from the row count after binding.
            authPhoneNumbersGridView.IndicatorWidth = 40;

            authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();
            // Returns without writing anything of this panel's own when the base table is missing
            // or empty, or when no binding succeeded.
            if (_table == null || _table != null && _table.Rows.Count == 0 || _bindingSource == null)
            {
                return;
            }

            // Commits any edit in progress so rowView reads the latest typed values.
            _bindingSource.EndEdit();

            var rowView = (DataRowView) _bindingSource.Current;
            SetCurrentStatusParameterValue(_smsEnablePropId, rowView[SmsEnablePropName],
                ConfigurationParameterCategory.Tcp);
            SetCurrentStatusParameterValue(_smsLoginPropId, rowView[SmsLoginPropName],
                ConfigurationParameterCategory.Tcp);
            SetCurrentStatusParameterValue(_smsPassPropId, rowView[SmsPassPropName],
                ConfigurationParameterCategory.Tcp);

            // A DBNull or non-string cell becomes an empty string.
            var serverPhone = rowView[SmsServerPhonePropName] as string ?? string.Empty;
            serverPhone = serverPhone.Replace("+", ""); // since it is a number, plus is unacceptable

            SetCurrentStatusParameterValue(_smsServerPhonePropId, serverPhone,
                ConfigurationParameterCategory.Tcp);

            if (_authPhoneBindingSource == null)
            {
                return;
            }

            _authPhoneBindingSource.EndEdit();
            var values = new object[_authPhoneBindingSource.Count];
            // Pushes the value of the still-open grid cell editor into its row, so the loop below
            // sees the last typed number.
            authPhoneNumbersGridView.PostEditor(); //forces the last edited element change to bound source
            for (int i = 0; i < _authPhoneBindingSource.Count; ++i)
            {
                rowView = (DataRowView) _authPhoneBindingSource[i];
                var phoneNumber = rowView[SmsAuthPhonePropName] as string;
                // For example, "+37060000000" becomes "37060000000", and a null or DBNull cell
                // becomes "".
                phoneNumber = phoneNumber != null ? phoneNumber.Replace("+", "") : string.Empty;
                values[i] = phoneNumber;
            }
            // Values map by position onto consecutive IDs: grid row 0 goes to the first ID, row 1
            // to the next, and so on.
            SetCurrentStatusParameterRange(_smsFirstAuthPhonePropId, _smsLastAuthPhonePropId, values,
                ConfigurationParameterCategory.Tcp);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Old bindings are cleared first, because WinForms throws when a second binding is
            // added for the same property.
            smsEnableComboBox.DataBindings.Clear();
            loginTextBox.DataBindings.Clear();
            passwordTextBox.DataBindings.Clear();
            serverPhoneTextBox.DataBindings.Clear();
            authPhoneNumbersGridControl.DataSource = null;
            // When any parameter is unavailable, the controls stay unbound and the grid stays
            // empty.
            if (CreateNewBindingSource())
            {
                // OnPropertyChanged writes into the row while the user edits, so PullData sees the
                // changes without leaving the control.
                smsEnableComboBox.DataBindings.Add("EditValue", _bindingSource, SmsEnablePropName, false,
                    DataSourceUpdateMode.OnPropertyChanged);

                var textBinding = new Binding("Text", _bindingSource, SmsLoginPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);

                loginTextBox.DataBindings.Add(textBinding);

                textBinding = new Binding("Text", _bindingSource, SmsPassPropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);

                passwordTextBox.DataBindings.Add(textBinding);

                textBinding = new Binding("Text", _bindingSource, SmsServerPhonePropName, true,
                    DataSourceUpdateMode.OnPropertyChanged);

                serverPhoneTextBox.DataBindings.Add(textBinding);

                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
                // Called after DataSource is set, so RowCount already reflects the loaded numbers.
                SetIndicatorWidth(authPhoneNumbersGridView);
                CheckSmsEnabled();
            }
        }

        private bool CreateNewBindingSource()
        {
            // Reset first, so that an early return leaves no source pointing at stale data.
            _bindingSource = null;
            _authPhoneBindingSource = null;

            _t1.Clear();
            _t2.Clear();

            DataRow dr = _t1.NewRow();
            object val;
            // Each read returns null when the value is unavailable; the first null aborts before
            // the row is added.
            if ((val = GetCurrentStatusParameterValue(_smsEnablePropId, ConfigurationParameterCategory.Tcp)) == null)
            {
                return false;
            }
            dr[SmsEnablePropName] = val;
            if ((val = GetCurrentStatusParameterValue(_smsLoginPropId, ConfigurationParameterCategory.Tcp)) == null)
            {
                return false;
            }
            dr[SmsLoginPropName] = val;
            if ((val = GetCurrentStatusParameterValue(_smsPassPropId, ConfigurationParameterCategory.Tcp)) == null)
            {
                return false;
            }
            dr[SmsPassPropName] = val;
            if ((val = GetCurrentStatusParameterValue(_smsServerPhonePropId, ConfigurationParameterCategory.Tcp)) == null)
            {
                return false;
            }
            dr[SmsServerPhonePropName] = val;
            _t1.Rows.Add(dr);
            // If the range read below fails, this source stays set while _authPhoneBindingSource
            // stays null. PullData then writes back the scalar values just read and skips the
            // numbers.
            _bindingSource = new BindingSource(_t1, string.Empty);

            object[] numbers = GetCurrentStatusParameterRange(_smsFirstAuthPhonePropId, _smsLastAuthPhonePropId,
                ConfigurationParameterCategory.Tcp);
            if (numbers == null)
            {
                return false;
            }
            // Adds one grid row per returned value, keeping the returned order.
            foreach (object number in numbers)
            {
                dr = _t2.NewRow();
                dr[SmsAuthPhonePropName] = number;
                _t2.Rows.Add(dr);
            }

            _authPhoneBindingSource = new BindingSource(_t2, string.Empty);

            return true;
        }

        /// <summary>
        /// The week time bypasses the tables: it is read, edited in a dialog and written straight
        /// back, and only when the dialog returns OK. If the value is unavailable, the click does
        /// nothing.
        /// </summary>
        private void smsWeekTimeButton_Click(object sender, EventArgs e)
        {
            var val = GetCurrentStatusParameterValue(_smsWeekTimeParameterId, ConfigurationParameterCategory.Tcp);
            if (val == null)
            {
                return;
            }

            using (var dlg = new WeekDayMinutes(val.ToString(), "SMS Week Time"))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    var smsWeekTime = dlg.GetRowParameterValue();
                    SetCurrentStatusParameterValue(_smsWeekTimeParameterId, smsWeekTime,
                        ConfigurationParameterCategory.Tcp);
                }
            }
        }

        /// <summary>
        /// Walks only the direct children of panel (the grid and the layout panel) and sets each
        /// one Enabled. The combo's current value is not consulted.
        /// </summary>
        private void CheckSmsEnabled()
        {
            foreach (Control c in panel.Controls)
            {
                if (!(c is Label) && !ReferenceEquals(c, smsEnableComboBox))
                {
                    c.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Empty text is accepted. Any other text must be at most 16 digits with no leading plus,
        /// or Cancel keeps focus in the box; "+123" and "12a" are both rejected.
        /// </summary>
        private void serverPhoneTextBox_Validating_1(object sender, CancelEventArgs e)
        {
            string phone = serverPhoneTextBox.Text;
            if (string.IsNullOrEmpty(phone))
            {
                e.Cancel = false;
                return;
            }

            Match match = PhoneNumberInputRegex.Match(phone);
            if (phone.Length > 0 && !match.Success)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the text as it would look after this keystroke: it removes the selection, inserts
        /// the key at the caret and tests the result. For example, "123" with caret at 3 plus '4'
        /// gives "1234", which is accepted, while 'a' gives "123a", which is blocked.
        /// </summary>
        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var editor = sender as DevExpress.XtraEditors.TextEdit;
            if (editor == null)
            {
                return;
            }
            var input = new StringBuilder(editor.Text);
            int len = editor.SelectionLength;
            if (len != 0)
            {
                int selectionStart = editor.SelectionStart;
                input.Remove(selectionStart, len);
            }
            input.Insert(editor.SelectionStart, e.KeyChar);
            Match match = PhoneNumberInputRegex.Match(input.ToString());
            // Backspace (0x8) always passes, so deleting still works even though the inserted
            // control character fails the regex. A seventeenth digit fails the {0,16} limit.
            if (!match.Success && e.KeyChar != 0x8 )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs whenever the enable lookup changes value.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            CheckSmsEnabled();
        }

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are non-data rows, such as the header, which keep their default
            // text.
            if (e.RowHandle < 0)
            {
                return;
            }
            // Pads the row number to the digit count of RowCount. With 9 rows the format is {0:D1}
            // and row 3 shows "3"; with 12 rows it is {0:D2} and shows "03".
            string formatNumber = "{0:D" +
                                  authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length +
                                  "}";
            e.Info.DisplayText = string.Format(formatNumber, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                // Allows 25 pixels plus 6 per digit, so 9 rows give 31 and 10 rows give 37. With
                // zero rows the width is left unchanged.
                gridView.IndicatorWidth = 25 +
                                          gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
            }
        }

        /// <summary>
        /// Final check on a committed cell value. Empty is allowed; otherwise only digits are
        /// allowed, and length is bounded by the editor's MaxLength rather than here.
        /// </summary>
        private void authPhoneNumbersGridView_ValidatingEditor(object sender,
            DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string phone = e.Value.ToString();

            // Accepts only digits, not + sign on first character
            Match match = PhoneNumberRegex.Match(phone);
            if (phone.Length > 0 && !match.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, so disposing it releases that provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places them in the layout grid. Text, sizes and positions come
        /// from the SmsPanel resources, and the click, validating, value-changed and grid event
        /// handlers are wired here. Login and password are limited to 5 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof (SmsPanel));
            phoneNumErrorProvider = new ErrorProvider(components);
            smsWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
            label2 = new Label();
            passwordTextBox = new DevExpress.XtraEditors.TextEdit();
            passwordLabel = new Label();
            loginTextBox = new DevExpress.XtraEditors.TextEdit();
            loginLabel = new Label();
            serverPhoneLabel = new Label();
            serverPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
            smsEnableComboBox = new DevExpress.XtraEditors.LookUpEdit();
            authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            authPhoneNumbersGridView = new GridView();
            authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            authPhoneRepositoryItemTextEdit = new RepositoryItemTextEdit();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel.SuspendLayout();
            ((ISupportInitialize) phoneNumErrorProvider).BeginInit();
            ((ISupportInitialize) passwordTextBox.Properties).BeginInit();
            ((ISupportInitialize) loginTextBox.Properties).BeginInit();
            ((ISupportInitialize) serverPhoneTextBox.Properties).BeginInit();
            ((ISupportInitialize) smsEnableComboBox.Properties).BeginInit();
            ((ISupportInitialize) authPhoneNumbersGridControl).BeginInit();
            ((ISupportInitialize) authPhoneNumbersGridView).BeginInit();
            ((ISupportInitialize) authPhoneRepositoryItemTextEdit).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // panel
            //
            panel.Controls.Add(authPhoneNumbersGridControl);
            panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel, "panel");
            //
            // topLabel
            //
            topLabel.Appearance.Font = (System.Drawing.Font) resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            //
            // phoneNumErrorProvider
            //
            phoneNumErrorProvider.ContainerControl = this;
            //
            // smsWeekTimeButton
            //
            resources.ApplyResources(smsWeekTimeButton, "smsWeekTimeButton");
            smsWeekTimeButton.Name = "smsWeekTimeButton";
            smsWeekTimeButton.Click += smsWeekTimeButton_Click;
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            //
            // passwordTextBox
            //
            resources.ApplyResources(passwordTextBox, "passwordTextBox");
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Properties.MaxLength = 5;
            //
            // passwordLabel
            //
            resources.ApplyResources(passwordLabel, "passwordLabel");
            passwordLabel.Name = "passwordLabel";
            //
            // loginTextBox
            //
            resources.ApplyResources(loginTextBox, "loginTextBox");
            loginTextBox.Name = "loginTextBox";
            loginTextBox.Properties.MaxLength = 5;
            //
            // loginLabel
            //
            resources.ApplyResources(loginLabel, "loginLabel");
            loginLabel.Name = "loginLabel";
            //
            // serverPhoneLabel
            //
            resources.ApplyResources(serverPhoneLabel, "serverPhoneLabel");
            serverPhoneLabel.Name = "serverPhoneLabel";
            //
            // serverPhoneTextBox
            //
            resources.ApplyResources(serverPhoneTextBox, "serverPhoneTextBox");
            serverPhoneTextBox.Name = "serverPhoneTextBox";
            serverPhoneTextBox.Validating += serverPhoneTextBox_Validating_1;
            //
            // smsEnableComboBox
            //
            resources.ApplyResources(smsEnableComboBox, "smsEnableComboBox");
            smsEnableComboBox.Name = "smsEnableComboBox";
            smsEnableComboBox.Properties.Buttons.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)
                        resources.GetObject("smsEnableComboBox.Properties.Buttons"))
            });
            smsEnableComboBox.Properties.Columns.AddRange(new[]
            {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                    resources.GetString("smsEnableComboBox.Properties.Columns"),
                    resources.GetString("smsEnableComboBox.Properties.Columns1"))
            });
            smsEnableComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
            smsEnableComboBox.EditValueChanged += lookUpEdit1_EditValueChanged;
            //
            // authPhoneNumbersGridControl
            //
            resources.ApplyResources(authPhoneNumbersGridControl, "authPhoneNumbersGridControl");
            authPhoneNumbersGridControl.MainView = authPhoneNumbersGridView;
            authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
            authPhoneNumbersGridControl.RepositoryItems.AddRange(new RepositoryItem[]
            {
                authPhoneRepositoryItemTextEdit
            });
            authPhoneNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                authPhoneNumbersGridView
            });
            //
            // authPhoneNumbersGridView
            //
            authPhoneNumbersGridView.Columns.AddRange(new[]
            {
                authPhoneGridColumn
            });
            authPhoneNumbersGridView.GridControl = authPhoneNumbersGridControl;
            authPhoneNumbersGridView.Name = "authPhoneNumbersGridView";
            authPhoneNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
            authPhoneNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
            authPhoneNumbersGridView.OptionsCustomization.AllowFilter = false;
            authPhoneNumbersGridView.OptionsCustomization.AllowGroup = false;
            authPhoneNumbersGridView.OptionsCustomization.AllowSort = false;
            authPhoneNumbersGridView.OptionsMenu.EnableColumnMenu = false;
            authPhoneNumbersGridView.OptionsView.ShowGroupPanel = false;
            authPhoneNumbersGridView.CustomDrawRowIndicator += authPhoneNumbersGridView_CustomDrawRowIndicator;
            authPhoneNumbersGridView.ValidatingEditor += authPhoneNumbersGridView_ValidatingEditor;
            //
            // authPhoneGridColumn
            //
            resources.ApplyResources(authPhoneGridColumn, "authPhoneGridColumn");
            authPhoneGridColumn.ColumnEdit = authPhoneRepositoryItemTextEdit;
            authPhoneGridColumn.Name = "authPhoneGridColumn";
            //
            // authPhoneRepositoryItemTextEdit
            //
            resources.ApplyResources(authPhoneRepositoryItemTextEdit, "authPhoneRepositoryItemTextEdit");
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(smsWeekTimeButton, 2, 0);
            tableLayoutPanel1.Controls.Add(smsEnableComboBox, 1, 0);
            tableLayoutPanel1.Controls.Add(serverPhoneLabel, 0, 3);
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(serverPhoneTextBox, 1, 3);
            tableLayoutPanel1.Controls.Add(loginTextBox, 1, 1);
            tableLayoutPanel1.Controls.Add(passwordTextBox, 1, 2);
            tableLayoutPanel1.Controls.Add(loginLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(passwordLabel, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // SmsPanel
            //
            resources.ApplyResources(this, "$this");
            Name = "SmsPanel";
            panel.ResumeLayout(false);
            ((ISupportInitialize) phoneNumErrorProvider).EndInit();
            ((ISupportInitialize) passwordTextBox.Properties).EndInit();
            ((ISupportInitialize) loginTextBox.Properties).EndInit();
            ((ISupportInitialize) serverPhoneTextBox.Properties).EndInit();
            ((ISupportInitialize) smsEnableComboBox.Properties).EndInit();
            ((ISupportInitialize) authPhoneNumbersGridControl).EndInit();
            ((ISupportInitialize) authPhoneNumbersGridView).EndInit();
            ((ISupportInitialize) authPhoneRepositoryItemTextEdit).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
