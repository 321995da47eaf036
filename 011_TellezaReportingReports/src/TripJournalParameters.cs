/*
 * Shows one group of trip-journal report parameters and keeps each control tied to a row of the
 * Parameters "PARAMETER" table, found by its Name column. The prefix constructor subscribes the
 * change handlers and the Load handler, and Load then builds the item lists and bindings. Row
 * names are the prefix alone for the first combo box, or prefix, underscore and a suffix for the
 * others. Each edit is written straight into the bound row through WriteValueToDataSource. Reset
 * buttons find their row the same way from their Tag, and are enabled only while that row carries
 * a ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public partial class TripJournalParameters : ReportParametersBase
    {
        /// <summary>
        /// Used both for DataView.RowFilter and DataTable.Select; for example, the name
        /// "P_SPEEDMAX" gives "Name = 'P_SPEEDMAX'".
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins the prefix and a suffix with an underscore, for row names and also for resource
        /// keys such as "P_0" in addControlDataBindings.
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Filled only by the constructor that takes a prefix; each button's Tag holds the suffix
        /// of the row it resets.
        /// </summary>
        protected List<Button> resetButtons;
        /// <summary>
        /// Base name that every row filter and resource key here is built from.
        /// </summary>
        private string paramNamePrefix;

        /// <summary>
        /// Builds the controls and localizes the speed label, but adds no bindings or handlers;
        /// those come from the prefix constructor and Load.
        /// </summary>
        public TripJournalParameters()
        {
            InitializeComponent();

            // The label text from resources is passed to FormatSpeedUnits for the configured
            // measurement system, and the result replaces it.
            this.maximalStopSpeedLabel.Text = new Jalterex.Globalization.DisplayUnitsConverter(
                ReportConfig.Default.MeasurementSystem).FormatSpeedUnits(maximalStopSpeedLabel.Text);
        }

        public TripJournalParameters(string paramNamePrefix)
            : this()
        {
            this.paramNamePrefix = paramNamePrefix;
            // The designer turns the base form's reset button on; this instance hides it and uses
            // the six per-row buttons instead.
            this.ResetButtonVisible = false;

            // Bindings are built on Load, not here, and the handler skips them in design mode.
            this.Load += TripJounalParameters_Load;

            // These handlers push each selection or value into its row at once, so the table
            // changes before the control loses focus.
            this.RP_TRIPSTOPComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            this.RP_TRIPSTOP_COLLUMNSComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            this.RP_TRIPSTOP_ENGINTIMENumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);

            // resetButton1 has an empty Tag, so GetRowFilter maps it to the row named by the
            // prefix alone.
            this.resetButtons = new List<Button>();
            this.resetButtons.Add(resetButton1);
            this.resetButtons.Add(resetButton2);
            this.resetButtons.Add(resetButton3);
            this.resetButtons.Add(resetButton4);
            this.resetButtons.Add(resetButton5);
            this.resetButtons.Add(resetButton6);            
        }

        /// <summary>
        /// After the base handling, reset-button state is worked out again, because a change may
        /// add or clear a row's ClientId or LoginId.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();

            checkEnabledResetButtons();
        }

        /// <summary>
        /// Does nothing unless the control has a binding for the property, the binding has a
        /// source, and that source, cast to DataView, has at least one row.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null
                && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // WriteValue copies the control value into the first row of the view. EndEdit
                // commits that row's pending edit, and the currency-manager refresh makes the
                // binding source show the new value.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                this.ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// An empty or null tag gives "Name = 'P'" for prefix "P"; the tag "COLLUMNS" gives "Name =
        /// 'P_COLLUMNS'". The parameter hides the field of the same name.
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    TripJournalParameters.nameRowFilter,
                    string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            else
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    TripJournalParameters.nameRowFilter,
                    paramNamePrefix);
            }
        }

        private void TripJounalParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                this.addControlDataBindings();
            }
        }

        /// <summary>
        /// For each control, this builds the item list, binds a new DataView filtered to that
        /// control's row, and disables the control when no row matches.
        /// </summary>
        private void addControlDataBindings()
        {
            DataView dataView;
            Binding binding;

            // Keys come out as "0", "1", "3" and "4": each line reads counter for the key, then
            // post-increments it in the resource key, and the extra counter++ on its own line
            // skips 2.
            int counter = 0;
            List<KeyValuePair<string, string>> tripStopComboBoxValues = new List<KeyValuePair<string, string>>();
            tripStopComboBoxValues.Add(new KeyValuePair<string, string>(counter.ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, counter++), CultureInfo.CurrentUICulture)));
            tripStopComboBoxValues.Add(new KeyValuePair<string, string>(counter.ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, counter++), CultureInfo.CurrentUICulture)));
            counter++;
            tripStopComboBoxValues.Add(new KeyValuePair<string, string>(counter.ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, counter++), CultureInfo.CurrentUICulture)));
            tripStopComboBoxValues.Add(new KeyValuePair<string, string>(counter.ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, counter++), CultureInfo.CurrentUICulture)));
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue is the Key
            // string that gets compared with ParamValue.
            this.RP_TRIPSTOPComboBox.DisplayMember = "Value";
            this.RP_TRIPSTOPComboBox.ValueMember = "Key";
            this.RP_TRIPSTOPComboBox.DataSource = tripStopComboBoxValues;
            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, paramNamePrefix);
            // Formatting is off here, so an item is selected only if ParamValue equals one of the
            // key strings exactly.
            RP_TRIPSTOPComboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            // With no matching row, the binding has nothing to edit, so the control is disabled.
            if(dataView.Count == 0)
            {
                this.RP_TRIPSTOPComboBox.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOPComboBox.Enabled = true;
            }

            List<KeyValuePair<string, string>> tripStopCollumnsComboBoxValues = new List<KeyValuePair<string, string>>();
            // Three choices keyed "0" to "2"; their text comes from resource keys "P_COLLUMNS_0"
            // to "P_COLLUMNS_2" in the current UI culture.
            for (int i = 0; i < 3; i++)
            {
                tripStopCollumnsComboBoxValues.Add(new KeyValuePair<string, string>(i.ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "{0}_COLLUMNS_{1}", paramNamePrefix, i))));
            }
            this.RP_TRIPSTOP_COLLUMNSComboBox.DisplayMember = "Value";
            this.RP_TRIPSTOP_COLLUMNSComboBox.ValueMember = "Key";
            this.RP_TRIPSTOP_COLLUMNSComboBox.DataSource = tripStopCollumnsComboBoxValues;
            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "COLLUMNS"));
            RP_TRIPSTOP_COLLUMNSComboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (dataView.Count == 0)
            {
                this.RP_TRIPSTOP_COLLUMNSComboBox.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_COLLUMNSComboBox.Enabled = true;
            }

            List<KeyValuePair<string, string>> revGeocodingSourceComboBoxValues = new List<KeyValuePair<string, string>>();
                        
            // Each enum value's key is its integer as text, and its resource key is
            // "P_RGEODATASOURCE_n". Values whose field has no AssociatedExtraFeatureAttribute are
            // always listed.
            foreach(object enumValue in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                Type enumType = typeof(RevGeocodingSource);
                System.Reflection.FieldInfo fi = enumType.GetField(enumValue.ToString());

                var attributes = fi.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);
                if (attributes == null || attributes.Length == 0)
                {
                    revGeocodingSourceComboBoxValues.Add(new
                        KeyValuePair<string, string>(
                            ((int)enumValue).ToString(),
                            Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture,
                                "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)enumValue))));
                }
                else
                {
                    // Starts true and ANDs in each attribute's feature right, so one missing right
                    // hides the value; for example, true & true & false gives false.
                    var extraFeatureAttribute = true;
                    foreach (AssociatedExtraFeatureAttribute attribute in attributes)
                        extraFeatureAttribute &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), attribute.ExtraFeature);
                    if(extraFeatureAttribute)
                        revGeocodingSourceComboBoxValues.Add(new
                        KeyValuePair<string, string>(
                            ((int)enumValue).ToString(),
                            Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture,
                                "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)enumValue))));
                }
            }
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.DisplayMember = "Value";
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.ValueMember = "Key";
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.DataSource = revGeocodingSourceComboBoxValues;
            // Each control gets its own DataView, so each binding tracks only its own filtered
            // row.
            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "RGEODATASOURCE"));
            RP_TRIPSTOP_RGEODATASOURCEComboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (dataView.Count == 0)
            {
                this.RP_TRIPSTOP_RGEODATASOURCEComboBox.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_RGEODATASOURCEComboBox.Enabled = true;
            }

            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ENGINTIME"));
            // Formatting is on so that decimal_Format and decimal_Parse convert between the stored
            // text and the NumericUpDown's decimal; for example, "15" becomes 15m and 15.5m
            // becomes "15.5".
            binding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += new ConvertEventHandler(decimal_Parse);
            binding.Format += new ConvertEventHandler(decimal_Format);
            RP_TRIPSTOP_ENGINTIMENumericUpDown.DataBindings.Add(binding);
            if (dataView.Count == 0)
            {
                this.RP_TRIPSTOP_ENGINTIMENumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_ENGINTIMENumericUpDown.Enabled = true;
            }

            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDTIME"));
            binding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += new ConvertEventHandler(decimal_Parse);
            binding.Format += new ConvertEventHandler(decimal_Format);
            RP_TRIPSTOP_SPEEDTIMENumericUpDown.DataBindings.Add(binding);
            if (dataView.Count == 0)
            {
                this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = true;
            }

            dataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, TripJournalParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDMAX"));
            binding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The stored text is in kilometre units. distance_Format converts it to display units
            // for the control, and distance_Parse converts back on write.
            binding.Parse += new ConvertEventHandler(distance_Parse);
            binding.Format += new ConvertEventHandler(distance_Format);
            RP_TRIPSTOP_SPEEDMAXNumericUpDown.DataBindings.Add(binding);
            if (dataView.Count == 0)
            {
                this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// A button is disabled when no row matches its Tag, or when the first matching row has
        /// both ClientId and LoginId as DBNull.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            foreach (Button button in this.resetButtons)
            {
                DataRow[] rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(this.paramNamePrefix, button.Tag));
                if (rows.Length > 0)
                {
                    if (rows[0]["ClientId"] != System.DBNull.Value || rows[0]["LoginId"] != System.DBNull.Value)
                    {
                        button.Enabled = true;
                        continue;
                    }
                }
                button.Enabled = false;
            }
        }

        /// <summary>
        /// Sets every button in resetButtons to the same state, whatever the row contents.
        /// </summary>
        private void enableResetButtons(bool enable)
        {
            foreach (Button button in this.resetButtons)
            {
                button.Enabled = enable;
            }
        }

        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalValue;
            // decimal_Format parses the stored text with the invariant culture, like
            // distance_Format. Text that fails to parse is passed on unconverted.
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue))
            {
                // A DBNull ParamValue turns into empty text here, which fails the parse, so the
                // control receives DBNull.
                e.Value = decimalValue;
            }
        }

        /// <summary>
        /// Writes with the invariant culture, so 2.5m is stored as "2.5" even where the UI culture
        /// would write "2,5".
        /// </summary>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// NumberStyles.Float accepts exponent forms such as "1E2", but not thousands separators.
        /// The parsed value goes through double for DisplayUnitsFromKm and back to decimal.
        /// </summary>
        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalValue;
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue))
            {
                e.Value = (decimal)(double)this.Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)decimalValue);
            }
        }

        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // The value is converted to km, rounded to zero decimals and stored as digits
                // only. Math.Round rounds midpoints to even, so 12.5 is stored as "12" and 13.5 as
                // "14".
                e.Value = Math.Round(this.Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The property name matches the combo-box bindings made on "SelectedValue".
        /// </summary>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            this.WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        /// <summary>
        /// The property name matches the NumericUpDown bindings made on "Value".
        /// </summary>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            this.WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Finds the row from the clicked button's Tag. Nothing happens if the sender is not a
        /// Control or no row matches.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                DataRow[] rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(this.paramNamePrefix, control.Tag));
                if (rows.Length > 0)
                {
                    try
                    {
                        // Every reset button is disabled while Reset runs. The finally block works
                        // their state out again, even if Reset throws.
                        this.enableResetButtons(false);
                        this.Reset(rows[0]);
                    }
                    finally
                    {
                        this.checkEnabledResetButtons();
                    }
                }
            }
        }
    }
}
