/*
 * Binds one numeric control to the PARAMETER row named from the prefix plus "_DURATION", writes
 * each edit straight back to that row, and offers a reset button for it. The constructor wires
 * events, and the data binding is created only on Load, outside design mode, against a filtered
 * DataView. Value changes flow through WriteValueToDataSource, which commits the binding and
 * refreshes ParametersBindingSource. Reset buttons are re-enabled or disabled whenever parameters
 * change or a reset finishes, based on whether their row carries a ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Jalterex.Logging;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports {
    public partial class ProblemsParameters : ReportParametersBase {
        /// <summary>
        /// Filled with a parameter name built by paramNameFormat; for example prefix "P" and suffix
        /// "DURATION" give "Name = 'P_DURATION'".
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        protected const string paramNameFormat = "{0}_{1}";
        /// <summary>
        /// Each button's Tag holds the name suffix used to find its row, so buttons added here take
        /// part in enabling and reset.
        /// </summary>
        protected List<Button> resetButtons;

        private string paramNamePrefix;

        public ProblemsParameters(string paramNamePrefix) {
            InitializeComponent();
            this.paramNamePrefix = paramNamePrefix;
            // Overrides the designer setting, which turns the base panel's reset button on.
            ResetButtonVisible = false;
            Load += new EventHandler(PROBLEMSParameters_Load);
            RP_PROBLEMS_NumericUpDown.ValueChanged += Control_ValueChanged;
            // init reset buttons
            resetButtons = new List<Button>();
            // resetButton1's Tag is "DURATION", the same suffix the numeric binding uses.
            resetButtons.Add(resetButton1);
        }

        protected override void OnParametersChanged() {
            base.OnParametersChanged();
            // The rows in PARAMETER may differ after a change, so button states are recomputed.
            checkEnabledResetButtons();
        }

        /// <summary>
        /// Write data from controls to data source. Only one row should exist in data source, and it is parameter row.
        /// </summary>
        /// <param name="propertyName">"SelectedValue" if selecting item from combo box and "Value" if writing value in numeric up down or some other EditValue kind of control.</param>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // Writes only when a binding exists and its view has at least one row; the cast
            // expects the DataView that addControlDataBindings supplies.
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null
                && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                // Lets other bindings on the shared binding source see the new value.
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// A null or empty tag yields a filter on the bare prefix, without the "_suffix" part.
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag) {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString())) {
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            return String.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
        }

        private void PROBLEMSParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }

        private void addControlDataBindings()
        {
            // init duration binding
            DataView filteredDataView = new DataView(Parameters.Tables["PARAMETER"]);
            // Builds the same filter GetRowFilter would give for tag "DURATION".
            filteredDataView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, paramNameFormat, this.paramNamePrefix, "DURATION"));
            // OnPropertyChanged pushes every change at once, and the Parse and Format handlers
            // convert between the control's number and the stored ParamValue.
            Binding binding = new Binding("Value", filteredDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += new ConvertEventHandler(int32_Parse);
            binding.Format += new ConvertEventHandler(int32_Format);
            RP_PROBLEMS_NumericUpDown.DataBindings.Add(binding);
            // With no matching row there is nothing to edit, so the control is disabled.
            if (filteredDataView.Count == 0)
            {
                RP_PROBLEMS_NumericUpDown.Enabled = false;
            }
            else
            {
                RP_PROBLEMS_NumericUpDown.Enabled = true;
            }
        }

        private void checkEnabledResetButtons() {
            foreach (Button button in this.resetButtons) {
                DataRow[] parameterRows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));
                if (parameterRows.Length > 0) {
                    // The button is enabled only when the first matching row has a non-null
                    // ClientId or LoginId.
                    if ((DBNull.Value != parameterRows[0]["ClientId"]) || (DBNull.Value != parameterRows[0]["LoginId"])) {
                        button.Enabled = true;
                    } else {
                        button.Enabled = false;
                    }
                } else {
                    button.Enabled = false;
                }
            }
        }

        private void enableResetButtons(bool enable) {
            foreach (Button button in this.resetButtons) {
                button.Enabled = enable;
            }
        }

        private void int32_Format(object sender, ConvertEventArgs e)
        {
            int valInt;
            if (e.DesiredType == typeof(int))
            {
                // Text that does not parse as an int is passed on unchanged.
                if (int.TryParse(e.Value.ToString(), out valInt))
                {
                    e.Value = valInt;
                }
            }
        }

        private void int32_Parse(object sender, ConvertEventArgs e)
        {
            if ((e.DesiredType == typeof(string)) && (e.Value is decimal))
            {
                // Math.Round on a decimal rounds halves to even, so 2.5 is stored as "2" and 3.5
                // as "4".
                e.Value = Math.Round(decimal.Parse(e.Value.ToString())).ToString();
            }
        }

        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Reset value for control.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null) {
                DataRow[] parameterRows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));
                if (parameterRows.Length > 0) {
                    try {
                        // Buttons stay disabled while Reset runs, and the finally block recomputes
                        // their states even if Reset throws.
                        enableResetButtons(false);
                        Reset(parameterRows[0]);
                    } finally {
                        checkEnabledResetButtons();
                    }
                }
            }
        }
    }
}
