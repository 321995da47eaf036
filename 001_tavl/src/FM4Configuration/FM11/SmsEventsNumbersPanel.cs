/*
 * Edits a list of ten SMS phone numbers that the configuration stores as one comma-separated
 * custom parameter. SetDataBindings splits the stored string into rows of an in-memory table and
 * binds them to a single-column grid. PullData joins the grid rows back into a comma-separated
 * string and writes it to the same parameter. The parameter id depends on the modification passed
 * to the constructor. Key filtering and cell validation limit entries to digits, with no plus
 * sign.
 */
namespace tavl.FM4Configuration.FM11
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using Telleza.Common;
    using Error = tavl.Properties.Resources;

    public class SmsEventsNumbersPanel : ConfigurationPanel
    {
        private const int MaxPhoneInputLen = 16;
        /// <summary>
        /// Tested against the text as it would look after a keystroke: zero to sixteen digits,
        /// which matches MaxPhoneInputLen.
        /// </summary>
        private static readonly Regex PhoneNumberInputRegex = new Regex(@"^(?!\+)(\d{0,16})$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Applied to the finished cell value; unlike the input pattern it has no length limit.
        /// </summary>
        private static readonly Regex PhoneNumberRegex = new Regex(@"^(?!\+)\d*$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private const string SmsAuthPhonePropName = "SmsAuthNumber";

        private readonly Fm11Modification _modification;
        /// <summary>
        /// Backing table for the grid, created once and refilled on each rebind. Nr holds the
        /// zero-based slot index and SmsAuthNumber holds the number text.
        /// </summary>
        private readonly DataTable _t2;
        /// <summary>
        /// Stays null until CreateNewBindingSource finds the stored parameter, and PullData writes
        /// nothing while it is null.
        /// </summary>
        private BindingSource _authPhoneBindingSource;

        private IContainer components;
        private ErrorProvider phoneNumErrorProvider;
        private GridControl authPhoneNumbersGridControl;
        private GridView authPhoneNumbersGridView;
        private GridColumn authPhoneGridColumn;
        private RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;

        public SmsEventsNumbersPanel(Fm11Modification modification)
        {
            _modification = modification;
            InitializeComponent();
            _t2 = new DataTable
            { Locale = CultureInfo.InvariantCulture };
            _t2.Columns.Add("Nr", typeof(int));
            _t2.Columns.Add(SmsAuthPhonePropName, typeof(string));

            // Binds the grid column by field name to the table's number column.
            this.authPhoneGridColumn.FieldName = SmsAuthPhonePropName;
            this.authPhoneGridColumn.Name = SmsAuthPhonePropName;
            this.authPhoneGridColumn.Caption = Error.SmsConfig_PhoneNumbers;
            this.authPhoneGridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;

            this.authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            this.authPhoneNumbersGridView.IndicatorWidth = 40;
            this.authPhoneRepositoryItemTextEdit.KeyPress += this.authPhoneRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();

            if (_table == null || _table != null && _table.Rows.Count == 0 || _authPhoneBindingSource == null) return;
            if(_authPhoneBindingSource == null) return;

            _authPhoneBindingSource.EndEdit();

            var sb = "";

            // Commits the value still in an open cell editor so the loop below reads it.
            this.authPhoneNumbersGridView.PostEditor();
            for (int index = 0; index < _authPhoneBindingSource.Count; index++)
            {
                var rowView = (DataRowView)_authPhoneBindingSource[index];
                var phoneNum = rowView[SmsAuthPhonePropName] as string;
                // Plus signs are stripped and null becomes empty, so an empty slot still keeps its
                // position in the list.
                phoneNum = phoneNum != null ? phoneNum.Replace("+", "") : string.Empty;
                sb += string.Format("{0},", phoneNum);
            }

            // Drops the trailing comma. With "123", "456" and eight empty slots the result is
            // "123,456,,,,,,,,", which has ten fields and nine separators.
            sb = sb.Remove(sb.Length - 1);

            SetCurrentStatusParameterValue(SmsLastAuthPhonePropId(), sb, ConfigurationParameterCategory.Custom);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Detached first so the grid does not show the table while it is cleared and refilled.
            authPhoneNumbersGridControl.DataSource = null;

            if (CreateNewBindingSource())
            {
                authPhoneNumbersGridControl.DataSource = _authPhoneBindingSource;
                SetIndicatorWidth(this.authPhoneNumbersGridView);
            }
        }

        private bool CreateNewBindingSource()
        {
            _authPhoneBindingSource = null;
            _t2.Clear();

            object rowVal;
            // When the parameter is absent, the grid keeps no data source and no rows are created.
            if ((rowVal = GetCurrentStatusParameterValue(SmsLastAuthPhonePropId(), ConfigurationParameterCategory.Custom)) == null) return false;
            
            var valArr = rowVal.ToString().Split(new[] { ',' });

            // Builds exactly ten rows. Values past the tenth are dropped, and missing ones become
            // empty because the out-of-range index lands in the catch. For "123,456", rows 0 and 1
            // get the numbers and rows 2 to 9 get empty strings.
            for (var i = 0; i < 10; i++)
            {
                object val;
                try
                {
                    val = valArr[i];
                }
                catch
                {
                    val = "";
                }
                var dr = _t2.NewRow();
                dr["Nr"] = i;
                dr[SmsAuthPhonePropName] = val;
                _t2.Rows.Add(dr);
            }

            _authPhoneBindingSource = new BindingSource(_t2, string.Empty);
            return true;
        }
        /// <summary>
        /// Returns the same table instance that each rebind clears and refills.
        /// </summary>
        public DataTable AuthPhoneDataTable { get { return _t2; } }

        #region grid events
        private void authPhoneNumbersGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            // Zero-pads the one-based row number to the digit count of RowCount. With ten rows the
            // format is D2, so the indicators read 01 to 10.
            var mask = "{0:D" + authPhoneNumbersGridView.RowCount.ToString().Length + "}";

            e.Info.DisplayText = string.Format(mask, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                // Allows six pixels per digit on a 25-pixel base. Ten rows give 25 + 2 * 6 = 37,
                // which replaces the constructor's 40.
                gridView.IndicatorWidth = 25 + gridView.RowCount.ToString().Length * 6;
            }
        }
        #endregion

        #region GridControl auth phones
        private void authPhoneRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var edit = sender as TextEdit;
            if (edit == null) return;

            // Rebuilds the text the editor would hold after this key by replacing any selection
            // with the typed character.
            StringBuilder sb = new StringBuilder(edit.Text);

            int length = edit.SelectionLength;
            if (length != 0)
            {
                int start = edit.SelectionStart;
                sb.Remove(start, length);
            }

            sb.Insert(edit.SelectionStart, e.KeyChar);

            var match = PhoneNumberInputRegex.Match(sb.ToString());

            // Backspace (char 8) always passes. Any other key whose result fails the pattern is
            // swallowed, such as a letter, a plus sign or a seventeenth digit.
            if (!match.Success && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void authPhoneNumbersGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                // An empty cell is stored as an empty string.
                e.Value = string.Empty;
            }
            else
            {
                var num = e.Value.ToString();
                var match = PhoneNumberRegex.Match(num);

                // A value with any non-digit character is marked invalid and the error text is
                // shown.
                if (num.Length > 0 && !match.Success)
                {
                    e.Valid = false;
                    e.ErrorText = "Entered phone number does not meet the standard";
                }
            }
        }
        #endregion

        #region private functions
        private int SmsLastAuthPhonePropId()
        {
            // Fm11V1 reads and writes parameter -810, and every other modification uses -850.
            return _modification != Fm11Modification.Fm11V1 ? -850 : -810;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column grid that fills the base panel, along with its text editor and an
        /// error provider. Sorting, filtering, grouping and column moving are turned off. The
        /// row-indicator and validation handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.phoneNumErrorProvider = new ErrorProvider(this.components);
            this.authPhoneNumbersGridControl = new GridControl();
            this.authPhoneNumbersGridView = new GridView();
            this.authPhoneGridColumn = new GridColumn();
            this.authPhoneRepositoryItemTextEdit = new RepositoryItemTextEdit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.phoneNumErrorProvider).BeginInit();
            ((ISupportInitialize)this.authPhoneNumbersGridControl).BeginInit();
            ((ISupportInitialize)this.authPhoneNumbersGridView).BeginInit();
            ((ISupportInitialize)this.authPhoneRepositoryItemTextEdit).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.authPhoneNumbersGridControl);
            this.panel.Size = new Size(312, 247);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.topLabel.Size = new Size(183, 13);
            this.topLabel.Text = "SMS Events PreDefined Numbers";
            // 
            // phoneNumErrorProvider
            // 
            this.phoneNumErrorProvider.ContainerControl = this;
            // 
            // authPhoneNumbersGridControl
            // 
            this.authPhoneNumbersGridControl.Dock = DockStyle.Fill;
            this.authPhoneNumbersGridControl.Location = new Point(0, 0);
            this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
            this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
            this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.authPhoneRepositoryItemTextEdit});
            this.authPhoneNumbersGridControl.Size = new Size(312, 247);
            this.authPhoneNumbersGridControl.TabIndex = 3;
            this.authPhoneNumbersGridControl.ViewCollection.AddRange(new BaseView[] {
            this.authPhoneNumbersGridView});
            // 
            // authPhoneNumbersGridView
            // 
            this.authPhoneNumbersGridView.Columns.AddRange(new GridColumn[] {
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
            this.authPhoneNumbersGridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.authPhoneNumbersGridView_CustomDrawRowIndicator);
            this.authPhoneNumbersGridView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.authPhoneNumbersGridView_ValidatingEditor);
            // 
            // authPhoneGridColumn
            // 
            this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
            this.authPhoneGridColumn.Name = "authPhoneGridColumn";
            this.authPhoneGridColumn.Visible = true;
            this.authPhoneGridColumn.VisibleIndex = 0;
            // 
            // authPhoneRepositoryItemTextEdit
            // 
            this.authPhoneRepositoryItemTextEdit.AutoHeight = false;
            this.authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
            // 
            // SmsEventsNumbersPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "SmsEventsNumbersPanel";
            this.Size = new Size(316, 270);
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)this.phoneNumErrorProvider).EndInit();
            ((ISupportInitialize)this.authPhoneNumbersGridControl).EndInit();
            ((ISupportInitialize)this.authPhoneNumbersGridView).EndInit();
            ((ISupportInitialize)this.authPhoneRepositoryItemTextEdit).EndInit();
            this.ResumeLayout(false);
        }
    }
}
