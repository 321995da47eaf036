/*
 * Shows up to ten SMS authorized phone numbers in an editable grid and writes them back as one
 * comma-separated setting. SetDataBindings rebuilds the grid's backing table from setting 150
 * through CreateNewBindingSource. PullData later joins the edited rows back into that same
 * setting. The key-press and validation handlers together keep each cell to an optional leading
 * plus followed by digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telleza.Common;
using Jalterex.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace tavl.FM4Configuration.ON1110
{
    public class SmsEventsNumbersPanel : ConfigurationPanel
    {
        /// <summary>
        /// Editor input limit; the constructor applies it after InitializeComponent, overwriting
        /// the designer value.
        /// </summary>
        private const int MaxPhoneInputLen = 16;

        /// <summary>
        /// Identifier of the setting that holds the comma-joined numbers, read in
        /// CreateNewBindingSource and written in PullData.
        /// </summary>
        const int SmsLastAuthPhonePropId = 150;
        const String SmsAuthPhonePropName = "SmsAuthNumber";
        /// <summary>
        /// Backing table with one row per slot, cleared and refilled on each rebinding and exposed
        /// through AuthPhoneDataTable.
        /// </summary>
        readonly System.Data.DataTable _t2;
        /// <summary>
        /// Stays null until setting 150 has a value, and PullData skips writing while it is null.
        /// </summary>
        private System.Windows.Forms.BindingSource _authPhoneBindingSource;
        private System.ComponentModel.IContainer components;

        public SmsEventsNumbersPanel()
        {
            InitializeComponent();

            _t2 = new System.Data.DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
            _t2.Columns.Add("Nr", typeof(int));
            _t2.Columns.Add(SmsAuthPhonePropName, typeof(String));

            authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            authPhoneGridColumn.Name = SmsAuthPhonePropName;
            authPhoneGridColumn.Caption = global::tavl.Properties.Resources.Authorized_Phone_Numbers;
            authPhoneGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            authPhoneNumbersGridView.IndicatorWidth = 40;
            authPhoneRepositoryItemTextEdit.KeyPress += authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();

            // Skips writing when the base table is missing or empty, or when the grid was never
            // bound.
            if (_table == null || _table != null && _table.Rows.Count == 0 || _authPhoneBindingSource == null) return;

            if (_authPhoneBindingSource == null) return;
            // Commits pending edits before reading, so a value still in the active cell is not
            // lost.
            _authPhoneBindingSource.EndEdit();
            String propValue = "";
            authPhoneNumbersGridView.PostEditor();
            // Plus signs are stripped before saving. For example, "+123" and nine empty rows give
            // ten "x," chunks, and dropping the final comma leaves "123,,,,,,,,,".
            for (int i = 0; i < _authPhoneBindingSource.Count; i++)
            {
                var row = (System.Data.DataRowView)_authPhoneBindingSource[i];
                String tempProp = row[SmsAuthPhonePropName] as String;
                tempProp = tempProp == null ? String.Empty : tempProp.Replace("+", "");
                propValue += String.Format("{0},", tempProp);
            }

            propValue = propValue.Remove(propValue.Length - 1);
            SetCurrentStatusParameterValue(SmsLastAuthPhonePropId, propValue, ConfigurationParameterCategory.Setting);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Detaches the old source first; the grid stays unbound when the setting is absent.
            authPhoneNumbersGridControl.DataSource = null;

            if (CreateNewBindingSource())
            {
                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
                SetIndicatorWidth(authPhoneNumbersGridView);
            }
        }

        bool CreateNewBindingSource()
        {
            // Resets state so a failed read leaves no stale binding behind.
            _authPhoneBindingSource = null;
            _t2.Clear();
            object lastPhone;
            if ((lastPhone = GetCurrentStatusParameterValue(SmsLastAuthPhonePropId, ConfigurationParameterCategory.Setting)) == null)
            {
                return false;
            }
            String[] authPhoneList = lastPhone.ToString().Split(',');
            // Always builds exactly ten rows. For "111,222", rows 0 and 1 get the numbers, the
            // out-of-range reads for rows 2 to 9 fall into the catch and become "", and entries
            // past the tenth are ignored.
            for (int i = 0; i < 10; i++)
            {
                Object authPhone;
                try
                {
                    authPhone = authPhoneList[i];
                }
                catch { authPhone = ""; }

                var row = _t2.NewRow();
                row["Nr"] = i;
                row[SmsAuthPhonePropName] = authPhone;
                _t2.Rows.Add(row);
            }

            _authPhoneBindingSource = new System.Windows.Forms.BindingSource(_t2, string.Empty);
            return true;
        }

        public System.Data.DataTable AuthPhoneDataTable
        {
            get
            {
                return _t2;
            }
        }


        /// <summary>
        /// Matches partial input while typing, including "" and a lone "+".
        /// </summary>
        private  static readonly Regex PhoneNumberInputRegex = new Regex(@"^\+?(\d+)?$",
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Final form requires at least one digit after the optional plus.
        /// </summary>
        private  static readonly Regex PhoneNumberRegex = new Regex(@"^\+?\d+$",
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so their indicator is left alone.
            if (e.RowHandle < 0) return;

            // Pads the row number to the digit count of RowCount; with 10 rows the format is
            // "{0:D2}", giving "01" to "10".
            String format = "{0:D"+ authPhoneNumbersGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length +"}";
            e.Info.DisplayText = string.Format(format, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            // Example: 10 rows give 25 + 2*6 = 37, replacing the 40 set in the constructor.
            if (gridView.RowCount > 0)
                gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6;
        }

        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textBox = sender as DevExpress.XtraEditors.TextEdit;
            if (textBox == null) return;
            // Builds the text as it would look after this key, replacing any selection, and tests
            // that result.
            var newStr = new StringBuilder(textBox.Text);

            if (textBox.SelectionLength != 0)
            {
                int indexOfSelectionStart = textBox.SelectionStart;
                newStr.Remove(indexOfSelectionStart, textBox.SelectionLength);
            }

            newStr.Insert(textBox.SelectionStart, e.KeyChar);

            Match m = PhoneNumberInputRegex.Match(newStr.ToString());
            // Backspace is exempt because inserting it yields a string the pattern rejects; "+12"
            // plus "+" becomes "+12+" and is blocked.
            if (!m.Success && e.KeyChar != '\x8')
                e.Handled = true;
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Empty cells are accepted and stored as empty strings.
            if (String.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = String.Empty;
                return;
            }
            String num = e.Value.ToString();

            Match m = PhoneNumberRegex.Match(num);
            if (num.Length > 0 && !m.Success)
            {
                e.Valid = false;
                e.ErrorText = "Entered phone number does not meet the standard";
            }
        }

        /// <summary>
        /// Designer layout that creates the grid, view, column and text editor and wires the draw
        /// and validation handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.authPhoneNumbersGridControl);
            this.panel.Size = new System.Drawing.Size(312, 247);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.topLabel.Size = new System.Drawing.Size(183, 13);
            this.topLabel.Text = "SMS Events PreDefined Numbers";
            // 
            // phoneNumErrorProvider
            // 
            this.phoneNumErrorProvider.ContainerControl = this;
            // 
            // authPhoneNumbersGridControl
            // 
            this.authPhoneNumbersGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authPhoneNumbersGridControl.Location = new System.Drawing.Point(0, 0);
            this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
            this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
            this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.authPhoneRepositoryItemTextEdit});
            this.authPhoneNumbersGridControl.Size = new System.Drawing.Size(312, 247);
            this.authPhoneNumbersGridControl.TabIndex = 3;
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
            this.authPhoneGridColumn.Caption = "gridColumn1";
            this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
            this.authPhoneGridColumn.Name = "authPhoneGridColumn";
            this.authPhoneGridColumn.Visible = true;
            this.authPhoneGridColumn.VisibleIndex = 0;
            // 
            // authPhoneRepositoryItemTextEdit
            // 
            this.authPhoneRepositoryItemTextEdit.AutoHeight = false;
            this.authPhoneRepositoryItemTextEdit.MaxLength = 16;
            this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
            // 
            // SmsEventsNumbersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SmsEventsNumbersPanel";
            this.Size = new System.Drawing.Size(316, 270);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the designer container when present before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls; their events are wired in InitializeComponent and the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
    }
}
