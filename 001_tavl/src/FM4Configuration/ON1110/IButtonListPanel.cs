/*
 * Shows iButton identifiers as a one-column editable grid of 16-digit hex strings backed by a
 * DataTable. SetDataBindings reads parameters 1610–1659, byte-reverses each value, pads the table
 * with all-zero rows up to fifty and binds it. PullData commits the grid, reverses each row back
 * and writes the range again. Key presses are limited to hex digits and backspace, and letters are
 * upper-cased. Validation rejects entries shorter than 16 characters and non-hex text, while an
 * empty cell becomes all zeros. Row headers show 1-based numbers zero-padded to the width of the
 * row count.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using tavl.Properties;
using Converter = Telleza.Common.Converter;
using Telleza.Common;

namespace tavl.FM4Configuration.ON1110
{
    public partial class IButtonListPanel : ConfigurationPanel
    {
        private const string IButtonName = "iButton";

        private const string IButtonFormat = "0000000000000000";

        private BindingSource bindingSource;

        private readonly DataTable _t = new DataTable();

        public IButtonListPanel()
        {
            InitializeComponent();

            _t.Columns.Add(IButtonName, typeof(string));

            iButtonGridColumn.Caption = IButtonName;

            iButtonGridColumn.FieldName = IButtonName;

            iButtonGridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;

            iButtonRepositoryItemTextEdit.MaxLength = 16;

            iButtonRepositoryItemTextEdit.KeyPress += iButtonRepositoryItemTextEdit_KeyPress;
        }

        public override void PullData()
        {
            base.PullData();

            // Nothing is written back unless SetDataBindings has filled and bound the table.
            if (_t == null || (_t != null && _t.Rows.Count == 0) || bindingSource == null)
                return;

            // Commits a pending cell edit so the last typed value is included.
            bindingSource.EndEdit();

            var parameters = new object[bindingSource.Count];

            for (var i = 0; i < parameters.Length; i++)
            {
                try
                {
                    // Rows come through the binding source as DataRowView. Any row that fails to
                    // parse, such as one with non-hex text or more than 16 digits, is written as
                    // all zeros.
                    var id = Convert.ToString(((DataRowView) bindingSource[i])[IButtonName]);
                    parameters[i] = ReverseHexBytes(id);
                }
                catch
                {
                    parameters[i] = IButtonFormat;
                }
            }

            // With the fifty rows SetDataBindings creates, the array fills the fifty-parameter
            // range exactly.
            SetCurrentStatusParameterRange(1610,
                1659, parameters, ConfigurationParameterCategory.UnitConfiguration);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            // Unbinding and clearing first keeps repeated loads from stacking rows onto the
            // previous ones.
            iButtonListGridControl.DataSource = null;
            bindingSource = null;
            _t.Clear();

            var parameters = GetCurrentStatusParameterRange(1610,
                1659, ConfigurationParameterCategory.UnitConfiguration);

            // On a null range, bindingSource stays null, so PullData writes nothing.
            if (parameters == null) return;

            foreach (object id in parameters)
            {
                var parsedValue = string.Empty;
                try
                {
                    try
                    {
                        parsedValue = ReverseHexBytes(id.ToString());
                    }
                    catch
                    {
                        parsedValue = IButtonFormat;
                    }
                }
                finally
                {
                    var toAdd = IButtonFormat.Length - parsedValue.Length;
                    for (var i = 0; i < toAdd; i++)
                    {
                        parsedValue = "0" + parsedValue;
                    }

                    _t.Rows.Add(new object[] {parsedValue});
                }
            }
            {
                // Tops the table up to fifty rows. With 10 loaded rows, count is 39 and the
                // inclusive loop adds 40; with 50 rows, count is -1 and nothing is added.
                var count = 49 - _t.Rows.Count;
                for (var i = 0; i <= count; i++)
                {
                    _t.Rows.Add(new object[] { IButtonFormat });
                }

                bindingSource = new BindingSource(_t, "");
                iButtonListGridControl.DataSource = bindingSource;

                // Runs after binding so RowCount is 50, giving a width of 25 + 2*6 = 37.
                SetIndicatorWidth(iButtonListGridView);
            }
        }

        private void iButtonRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 8 is backspace. Setting Handled drops any other non-hex character.
            if (!Converter.IsHex(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (char.IsLetter(e.KeyChar))
            {
                e.KeyChar = char.ToUpperInvariant(e.KeyChar);
            }
        }

        /// <summary>
        /// Parses up to 16 hex digits as an Int64 and writes its 8 bytes in the machine's byte
        /// order, which puts the least significant byte first on little-endian hardware. For
        /// example, "1" becomes 0100000000000000, and reversing that result gives 0000000000000001,
        /// so the load and save directions undo each other.
        /// </summary>
        private string ReverseHexBytes(string orig)
        {
            var hooray = string.Empty;
            var id = Int64.Parse(orig,
                System.Globalization.NumberStyles.HexNumber);
            var x = BitConverter.GetBytes(id);
            for (var i = 0; i < x.Length; i++)
            {
                hooray += x[i].ToString("X2");
            }
            return hooray;
        }

        private void iButtonListGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;

            // With 50 rows the format is {0:D2}, so handle 0 shows as 01.
            var val = "{0:D" + iButtonListGridView.RowCount.ToString().Length + "}";
            e.Info.DisplayText = String.Format(val, e.RowHandle + 1);
        }

        private void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                gridView.IndicatorWidth = 25 + gridView.RowCount.ToString().Length*6;
            }
        }

        private void iButtonListGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var val = Convert.ToString(e.Value);
            // An empty cell is accepted as all zeros rather than flagged.
            if (string.IsNullOrEmpty(val))
            {
                e.Value = IButtonFormat;
                return;
            }
            // MaxLength caps input at 16, so only lengths 1–15 reach this error.
            if (val.Length < 16 && val.Length > 0)
            {
                e.ErrorText = Resources.IButtonNoToShort;
                e.Valid = false;
            }
            // This check runs after the length check, so for a short non-hex entry the format
            // message replaces the length message.
            if (!Converter.IsHex(val))
            {
                e.ErrorText = Resources.IButtonIDDoesNotMatchRequiredFormat;
                e.Valid = false;
            }
        }
    }
}
