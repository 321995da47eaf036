/*
 * Lets the user edit route report parameters that live as rows of the "PARAMETER" table, where
 * each row is found by a Name built from the prefix and a suffix, with its value held as a string
 * in ParamValue. On load each editor is bound to its own one-row DataView, and Format/Parse
 * handlers convert between that string and the control's bool, decimal or DateTime type. Each edit
 * is written straight back to the row and committed. Each per-parameter reset button's Tag names
 * its row suffix, and the button is enabled only while that row has a ClientId or LoginId.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public partial class RouteParameters : Telleza.Reporting.Reports.ReportParametersBase
    {
        /// <summary>
        /// Builds the controls only; the change handlers, the load-time bindings and the
        /// ResetButtons list are all set up by the prefix constructor.
        /// </summary>
        public RouteParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The prefix is joined to every row suffix, so prefix "P" and suffix "MAXIMUMTEMPERATURE"
        /// select the row named "P_MAXIMUMTEMPERATURE".
        /// </summary>
        public RouteParameters(string paramNamePrefix) : this()
        {
            _paramNamePrefix = paramNamePrefix;

            // Overrides the designer's true, hiding the base dialog's reset button; the per-row
            // buttons stay visible.
            ResetButtonVisible = false;
            Load += RouteParameters_Load;
            // These handlers push each edit into the bound row as it happens, not when the dialog
            // closes.
            RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.CheckedChanged += CheckBox_CheckedChanged;
            PR_ROUTE_DISTCALCDATASOURCEcomboBox.SelectedValueChanged += Control_SelectedValueChanged;
            PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.ValueChanged += Control_ValueChanged;
            RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.ValueChanged += Control_ValueChanged;
            RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.ValueChanged += Control_ValueChanged;
            RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.ValueChanged += Control_ValueChanged;
            RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.ValueChanged += Control_ValueChanged;

            // CheckEnabledResetButtons and EnableResetButtons act only on buttons in this list, so
            // a new reset button must be added here as well as given a Tag.
            ResetButtons = new List<SimpleButton> {resetButton1, resetButton2, resetButton3, resetButton4, resetButton5, resetButton6, resetButton7};
        }

        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();

            // Runs after the base handling so the buttons reflect the row data as it stands after
            // the change.
            CheckEnabledResetButtons();
        }

        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // Before Load has added the bindings this finds no binding and does nothing, so value
            // changes fired during construction never reach the table.
            if (control != null && control.DataBindings[propertyName] != null)
            {
                // The source is cast to DataView because AddControlDataBindings always binds to
                // one; an empty view means no row exists for that name, so there is nothing to
                // write.
                if ((control.DataBindings[propertyName].DataSource != null) &&
                    (((DataView)(control.DataBindings[propertyName].DataSource)).Count > 0))
                {
                    // The filter selects rows by one name, so row 0 is the row being edited;
                    // EndEdit commits the written value into the table.
                    control.DataBindings[propertyName].WriteValue();
                    ((DataView)(control.DataBindings[propertyName].DataSource))[0].EndEdit();

                    // Refreshing the currency manager lets other controls bound through
                    // ParametersBindingSource see the committed value.
                    ParametersBindingSource.CurrencyManager.Refresh();
                }
            }
        }

        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            // Example: prefix "P", tag "MINSTOPDURATIONINSIDEZONE" gives "Name =
            // 'P_MINSTOPDURATIONINSIDEZONE'".
            if ((tag != null) && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                    string.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
            }

            // With a null or empty tag the filter uses the bare prefix, e.g. "Name = 'P'".
            return string.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
        }

        private void RouteParameters_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where Parameters cannot be relied on to hold the table.
            if (!DesignMode)
            {
                AddControlDataBindings();

                // Must follow the bindings: it overrides the Enabled state they set for the two
                // temperature editors, using the checkbox value just read from its row.
                CheckTemperatureControls();
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            var control = sender as Control;

            if (control != null)
            {
                // The clicked button's Tag is the row suffix, so the button finds its own
                // parameter row.
                var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, control.Tag));

                if (rows.Length > 0)
                {
                    try
                    {
                        // All buttons are disabled while the reset runs, and the finally block
                        // recomputes them from the row data even if Reset throws.
                        EnableResetButtons(false);

                        Reset(rows[0]);
                    }
                    finally
                    {
                        CheckEnabledResetButtons();
                    }
                }
            }
        }

        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal value;

            // Turns the stored string into a decimal with invariant culture, e.g. "12.5" becomes
            // 12.5; text that does not parse leaves the value unchanged.
            if (e.DesiredType == typeof (decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                e.Value = value;
            }
        }

        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof (string) && e.Value is decimal)
            {
                // Stores the decimal as invariant text, so a value of 12.5 is saved as "12.5"
                // whatever the user's locale.
                e.Value = string.Format(CultureInfo.InvariantCulture, "{0}", e.Value);
            }
        }

        private void bool_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof (string) && e.Value is bool)
            {
                // Stores the checkbox state as "True" or "False".
                e.Value = ((bool) e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void bool_Format(object sender, ConvertEventArgs e)
        {
            bool value;

            // bool.TryParse ignores case, so "true" and "True" both load; any other text, such as
            // "1", leaves the value unchanged.
            if (e.DesiredType == typeof (bool) && bool.TryParse(e.Value.ToString(), out value))
            {
                e.Value = value;
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Checked");

            // Turning the option on or off also enables or disables the temperature limits.
            CheckTemperatureControls();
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
        /// The two temperature limits are editable only while the show-errors box is checked.
        /// </summary>
        private void CheckTemperatureControls()
        {
            bool enabled = RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.Checked;

            RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Enabled = enabled;
            RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Enabled = enabled;
        }

        private void TemperatureNumericUpDown_Validating(object sender, CancelEventArgs e)
        {
            var control = sender as NumericUpDown;

            if (control != null)
            {
                // The Tags "MIN" and "MAX" come from the designer; the limits are clamped so
                // minimum never exceeds maximum, e.g. a minimum of 80 with a maximum of 70 becomes
                // 70. Validation is never cancelled, and the clamped value fires ValueChanged,
                // which writes it to the row.
                if ((control.Tag.ToString() == "MIN") && (control.Value > RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Value))
                {
                    control.Value = RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Value;
                }
                else if ((control.Tag.ToString() == "MAX") && (control.Value < RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Value))
                {
                    control.Value = RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Value;
                }
            }
        }

        private void AddControlDataBindings()
        {
            // The keys are what ParamValue holds and the values are what the list shows; a stored
            // value matching no key leaves nothing selected.
            var distCalcDataSources = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("1", "GPS"),
                new KeyValuePair<string, string>("2", "CAN"),
                new KeyValuePair<string, string>("3", "ODOMETER")
            };

            PR_ROUTE_DISTCALCDATASOURCEcomboBox.DisplayMember = @"Value";
            PR_ROUTE_DISTCALCDATASOURCEcomboBox.ValueMember = @"Key";
            PR_ROUTE_DISTCALCDATASOURCEcomboBox.DataSource = distCalcDataSources;

            DataView view;

            // Each control gets its own DataView because the row filter belongs to the view;
            // sharing one view would let each filter replace the previous one for every control.
            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "DISTCALCDATASOURCE"));
            // Formatting is off here, so the string ParamValue is matched directly against the
            // string keys without Format or Parse handlers.
            PR_ROUTE_DISTCALCDATASOURCEcomboBox.DataBindings.Add("SelectedValue", view, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            // A control is disabled when no row with its name exists, so there is no value to
            // edit.
            PR_ROUTE_DISTCALCDATASOURCEcomboBox.Enabled = (view.Count != 0);

            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SHOWTEMPERATUREERRORS"));
            // Formatting is on, so the Parse and Format handlers below run on each transfer.
            var binding = new Binding("Checked", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += bool_Parse;
            binding.Format += bool_Format;
            RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.DataBindings.Add(binding);
            RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.Enabled = (view.Count != 0);

            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MINSTOPDURATIONINSIDEZONE"));
            binding = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The picker shows only a time, so the stored text is read as a span and added to
            // today's date.
            binding.Parse += dateTime_Parse;
            binding.Format += dateTime_Format;
            PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.DataBindings.Add(binding);
            PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.Enabled = (view.Count != 0);

            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MINIMUMTEMPERATURE"));
            binding = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.DataBindings.Add(binding);
            RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Enabled = (view.Count != 0);

            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MAXIMUMTEMPERATURE"));
            binding = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.DataBindings.Add(binding);
            RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Enabled = (view.Count != 0);
            
            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MAXIMUMJUMPDISTANCE"));
            binding = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.DataBindings.Add(binding);
            RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Enabled = (view.Count != 0);

            view = new DataView(Parameters.Tables["PARAMETER"]);
            view.RowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MAXIMUMJUMPDURATION"));
            binding = new Binding("Value", view, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += dateTime_Parse;
            binding.Format += dateTime_Format;
            RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.DataBindings.Add(binding);
            RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.Enabled = (view.Count != 0);
        }

        private void CheckEnabledResetButtons()
        {
            foreach (var button in ResetButtons)
            {
                var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, button.Tag));

                if (rows.Length > 0)
                {
                    // A row whose ClientId and LoginId are both DBNull, or a name with no row at
                    // all, leaves the button disabled.
                    if ((rows[0]["ClientId"] != DBNull.Value) || (rows[0]["LoginId"] != DBNull.Value))
                    {
                        button.Enabled = true;
                    }
                    else
                    {
                        button.Enabled = false;
                    }
                }
                else
                {
                    button.Enabled = false;
                }
            }
        }

        private void EnableResetButtons(bool enable)
        {
            foreach (var button in ResetButtons)
            {
                button.Enabled = enable;
            }
        }

        private void dateTime_Format(object sender, ConvertEventArgs e)
        {
            TimeSpan value;

            // Non-string values, such as DBNull, are passed through unchanged.
            if (e.DesiredType == typeof (DateTime) && (e.Value is string))
            {
                DateTimeUtils.TryParseTimeSpan(e.Value.ToString(), out value);

                // Example: a span of ten minutes becomes today's date at 00:10.
                e.Value = DateTime.Now.Date.Add(value);
            }
        }

        private void dateTime_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof (string) && (e.Value is DateTime))
            {
                // Only the DateTimeUtils.ConvertToShortTime result of the picker value is stored
                // in ParamValue.
                e.Value = DateTimeUtils.ConvertToShortTime((DateTime) e.Value);
            }
        }
    }
}
