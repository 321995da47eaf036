/*
 * Shows and edits the iButton identifiers stored in profile parameters 710 to 759 as a one-column
 * grid. SetDataBindings reads that range into a DataTable, turns values that fail a hex parse into
 * zeros, left-pads each to 16 characters, fills the table up to 50 rows and binds it through a new
 * BindingSource. A key filter and an editor validation limit what can be typed. PullData commits
 * the pending edit and writes the rows back to the same range in row order.
 */
namespace tavl.FM4Configuration.FM55
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Telleza.Common;

    /// <summary>
    /// Documentation is placed at the declaration of the base class.
    /// </summary>
    /// <seealso cref="ConfigurationPanel"/>
    public class IButtonListPanel : ConfigurationPanel
    {
        /// <summary>
        /// The table column, the grid FieldName and the lookup in PullData all use this one value,
        /// so they stay matched.
        /// </summary>
        private static readonly string IButtonName = Properties.Resources.iButton_;
        /// <summary>
        /// Created once and cleared on each reload rather than replaced.
        /// </summary>
        private readonly DataTable _t = new DataTable();
        /// <summary>
        /// Null until SetDataBindings binds data; PullData writes nothing while it is null.
        /// </summary>
        private BindingSource _bindingSource;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private GridControl iButtonListGridControl;
        private GridView iButtonListGridView;
        private GridColumn iButtonGridColumn;
        private RepositoryItemTextEdit iButtonRepositoryItemTextEdit;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Initializes a new instance of the <see cref="IButtonListPanel"/> class.
        /// </summary>
        public IButtonListPanel()
        {
            this.InitializeComponent();
            this._t.Columns.Add(IButtonName, typeof(string));
            this.iButtonGridColumn.Caption = Properties.Resources.iButton_;
            this.iButtonGridColumn.FieldName = IButtonName;
            // Keeps the grid in table order, which is the order PullData sends the rows.
            this.iButtonGridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;

            // Sixteen matches the zero default's length and the short-entry check in validation.
            this.iButtonRepositoryItemTextEdit.MaxLength = 16;
            this.iButtonRepositoryItemTextEdit.KeyPress += this.iButtonRepositoryItemTextEdit_KeyPress;
        }

        /// <summary>
        /// Parameters the data was updated. Use it to update controls' data. <b>Does nothing in this object.</b>
        /// </summary>
        /// <param name="isNewFirmware">true to indicate that the device's firmware was changed in the process 
        /// of updating profile; otherwise false. <b>Not used here.</b></param>
        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        /// <summary>
        /// Sends all changed data to the device. Used to modify data on device.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            if (this._t == null || (this._t != null && this._t.Rows.Count == 0 || this._bindingSource == null))
            {
                return;
            }

            // Commits a cell still being edited, so the last typed value is included in the array.
            this._bindingSource.EndEdit();
            object[] iButtons = new object[this._bindingSource.Count];
            for (int i = 0; i < iButtons.Length; i++)
            {
                try
                {
                    iButtons[i] = Convert.ToString(((DataRowView)this._bindingSource[i])[IButtonName]);
                }
                catch
                {
                    // A row that cannot be read falls back to the same zero value used for empty
                    // slots.
                    iButtons[i] = "0000000000000000";
                }
            }

            this.SetCurrentProfileParameterRange(710, 759, iButtons, ConfigurationParameterCategory.Main);
        }

        /// <summary>
        /// Gets old data (data read from device). Used when data update is canceled to show old info.  
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Both are detached first, so if the query returns null the panel stays unbound and
            // PullData skips writing.
            this.iButtonListGridControl.DataSource = null;
            this._bindingSource = null;
            this._t.Clear();
            object[] queryResult = this.GetCurrentProfileParameterRange(710, 759, ConfigurationParameterCategory.Main);
            if (queryResult == null)
            {
                return;
            }

            foreach (object value in queryResult)
            {
                string str;
                try
                {
                    // The parsed number is discarded; the parse only checks the text. For example
                    // "1A2B" passes and is padded to "0000000000001A2B", while "XYZ" or a null
                    // value throws and becomes zeros.
                    long.Parse(value.ToString(), NumberStyles.HexNumber);
                    str = value.ToString();
                }
                catch
                {
                    str = "0000000000000000";
                }

                str = str.PadLeft("0000000000000000".Length, '0');
                this._t.Rows.Add(str);
            }

            // Tops the table up to 50 rows: 30 values read gives 20 added zero rows, while 50 or
            // more adds none.
            for (int i = 50 - this._t.Rows.Count; i > 0; i--)
            {
                this._t.Rows.Add("0000000000000000");
            }

            this._bindingSource = new BindingSource(this._t, string.Empty);
            this.iButtonListGridControl.DataSource = this._bindingSource;
            // Runs after binding, when RowCount reflects the loaded rows.
            this.SetIndicatorWidth(this.iButtonListGridView);
        }

        /// <summary>
        /// Releases the resources used by the panel.
        /// </summary>
        /// <param name="disposing">true to release managed resources as well.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                // Widens the indicator by 6 per digit of the row count, so 50 rows give 25 + 2 * 6
                // = 37.
                gridView.IndicatorWidth = 25 + (gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length * 6);
            }
        }

        private void iButtonListGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows and keep their default drawing.
            if (e.RowHandle < 0)
            {
                return;
            }

            // Zero-pads numbers to the digit count of RowCount; with 50 rows the format is
            // "{0:D2}" and handle 4 shows "05".
            string format = "{0:D" + this.iButtonListGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + '}';
            e.Info.DisplayText = string.Format(
                format, 
                e.RowHandle + 1);
        }

        private void iButtonListGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string value = e.Value.ToString();
            // An emptied cell is accepted and stored as the zero value.
            if (string.IsNullOrEmpty(value))
            {
                e.Value = "0000000000000000";
                return;
            }
            
            if (value.Length < 16 && value.Length > 0)
            {
                e.ErrorText = Properties.Resources.IButtonNoToShort;
                e.Valid = false;
            }

            // Runs even after the length check failed, so its message replaces the length message
            // when both fail.
            if (!Converter.IsHex(value))
            {
                e.ErrorText = Properties.Resources.IButtonIDDoesNotMatchRequiredFormat;
                e.Valid = false;
            }
        }

        private void iButtonRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace stays allowed so text can be deleted; other keys the hex check rejects are
            // dropped.
            if (!Converter.IsHex(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }

            // Letters are uppercased, so entries come out in uppercase hex.
            if (Char.IsLetter(e.KeyChar))
            {
                e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IButtonListPanel));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.iButtonListGridControl = new GridControl();
            this.iButtonListGridView = new GridView();
            this.iButtonGridColumn = new GridColumn();
            this.iButtonRepositoryItemTextEdit = new RepositoryItemTextEdit();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.iButtonListGridControl).BeginInit();
            ((ISupportInitialize)this.iButtonListGridView).BeginInit();
            ((ISupportInitialize)this.iButtonRepositoryItemTextEdit).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            // panel
            this.panel.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel, "panel");

            // topLabel
            this.topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(this.topLabel, "topLabel");

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";

            // label7
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";

            // iButtonListGridControl
            resources.ApplyResources(this.iButtonListGridControl, "iButtonListGridControl");
            this.iButtonListGridControl.MainView = this.iButtonListGridView;
            this.iButtonListGridControl.Name = "iButtonListGridControl";
            this.iButtonListGridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.iButtonRepositoryItemTextEdit });
            this.iButtonListGridControl.ViewCollection.AddRange(new BaseView[] { this.iButtonListGridView });

            // iButtonListGridView
            this.iButtonListGridView.Columns.AddRange(new GridColumn[] { this.iButtonGridColumn });
            this.iButtonListGridView.GridControl = this.iButtonListGridControl;
            this.iButtonListGridView.Name = "iButtonListGridView";
            this.iButtonListGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.iButtonListGridView.OptionsCustomization.AllowFilter = false;
            this.iButtonListGridView.OptionsCustomization.AllowGroup = false;
            this.iButtonListGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowSort = false;
            this.iButtonListGridView.OptionsMenu.EnableColumnMenu = false;
            this.iButtonListGridView.OptionsView.ShowGroupPanel = false;
            this.iButtonListGridView.CustomDrawRowIndicator += this.iButtonListGridView_CustomDrawRowIndicator;
            this.iButtonListGridView.ValidatingEditor += this.iButtonListGridView_ValidatingEditor;

            // iButtonGridColumn
            resources.ApplyResources(this.iButtonGridColumn, "iButtonGridColumn");
            this.iButtonGridColumn.ColumnEdit = this.iButtonRepositoryItemTextEdit;
            this.iButtonGridColumn.Name = "iButtonGridColumn";

            // iButtonRepositoryItemTextEdit
            resources.ApplyResources(this.iButtonRepositoryItemTextEdit, "iButtonRepositoryItemTextEdit");
            this.iButtonRepositoryItemTextEdit.MaxLength = 16;
            this.iButtonRepositoryItemTextEdit.Name = "iButtonRepositoryItemTextEdit";

            // tableLayoutPanel2
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.iButtonListGridControl, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            // IButtonListPanel
            resources.ApplyResources(this, "$this");
            this.Name = "IButtonListPanel";
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.iButtonListGridControl).EndInit();
            ((ISupportInitialize)this.iButtonListGridView).EndInit();
            ((ISupportInitialize)this.iButtonRepositoryItemTextEdit).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
