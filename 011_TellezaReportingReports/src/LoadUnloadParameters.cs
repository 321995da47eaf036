using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Jalterex.Globalization;
using System.Globalization;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Load unload parameters.
    /// </summary>
    public partial class LoadUnloadParameters : ReportParametersBase
    {
        /// <summary>
        /// The name row filter.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// The param name format.
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";
        /// <summary>
        /// The reset buttons.
        /// </summary>
        protected List<Button> resetButtons;
        /// <summary>
        /// The name of the param name prefix.
        /// </summary>
        private string paramNamePrefix;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadUnloadParameters"/> class.
        /// </summary>
        public LoadUnloadParameters()
        {
            InitializeComponent();

            //convert speed
            maxStopSpeedFormat.Text = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem).FormatSpeedUnits(maxStopSpeedFormat.Text);

            paramNamePrefix = "RP_LOADUNLOAD";

            // The designer sets ResetButtonVisible to true. Setting it here afterwards hides the
            // base form's single reset button; the per-value reset buttons are used instead.
            ResetButtonVisible = false;

            Load += TripStopParameters_Load;

            // These handlers write each change straight into the PARAMETER row, so the
            // reset-button state follows every edit.
            RP_TRIPSTOPComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            RP_TRIPSTOP_ENGINTIMENumericUpDown.ValueChanged += Control_ValueChanged;
            RP_TRIPSTOP_SPEEDTIMENumericUpDown.ValueChanged += Control_ValueChanged;
            RP_TRIPSTOP_SPEEDMAXNumericUpDown.ValueChanged += Control_ValueChanged;
            zoneGroup1ComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            zoneGroup2ComboBox.SelectedValueChanged += Control_SelectedValueChanged;

            // Only these buttons are enabled and disabled by the reset logic. Each one's Tag
            // selects the parameter it resets.
            resetButtons = new List<Button>();
            resetButtons.Add(resetButton1);
            resetButtons.Add(resetButton4);
            resetButtons.Add(resetButton5);
            resetButtons.Add(resetButton6);
        }        

        /// <summary>
        /// Called when [parameters changed].
        /// </summary>
        protected override void OnParametersChanged()
        {
            // The base notification runs first, so the reset-button state is computed from the
            // parameters just changed.
            base.OnParametersChanged();

            checkEnabledResetButtons();
        }

        /// <summary>
        /// Writes the value to data source.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="propertyName">Name of the property.</param>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // Writes only when the binding exists and its DataView has a row. Controls whose
            // parameter is missing are disabled and have an empty view, so they are skipped here.
            // The cast assumes every binding handled here targets a DataView.
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // Pushes the control value into the row and ends the edit. This commits the change
                // before the currency manager refresh, so other bindings and
                // checkEnabledResetButtons see the new value.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                ParametersBindingSource.CurrencyManager.Refresh();                
            }
        }
       
        /// <summary>
        /// Gets the row filter.
        /// </summary>
        /// <param name="paramNamePrefix">The param name prefix.</param>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                // With prefix "RP_LOADUNLOAD" and tag "ENGINTIME", the result is "Name =
                // 'RP_LOADUNLOAD_ENGINTIME'". A null or empty tag filters on the bare prefix.
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the TripStopParameters control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            // Bindings need the Parameters data set, so they are skipped inside the designer.
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }        

        #endregion

        #region Private Methods        

        /// <summary>
        /// Adds the control data bindings.
        /// </summary>
        private void addControlDataBindings()
        {
            DataView dv;
            Binding binding;

            int i = 0;
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();            
           
            //item 0
            list.Add(new KeyValuePair<string, string>( i.ToString(CultureInfo.InvariantCulture),
                Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, i++), CultureInfo.CurrentUICulture)));
            //item 1
            list.Add(new KeyValuePair<string, string>(i.ToString(CultureInfo.InvariantCulture),
                Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, i++), CultureInfo.CurrentUICulture)));

            // Key 2 is skipped, so the list holds keys "0", "1", "3" and "4". The stored
            // DETECTSTOPS value must be one of these for the combo box to show a selection.
            i++;

            //item 3
            list.Add(new KeyValuePair<string, string>(i.ToString(CultureInfo.InvariantCulture),
                Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, i++), CultureInfo.CurrentUICulture)));
            //item 4
            list.Add(new KeyValuePair<string, string>(i.ToString(CultureInfo.InvariantCulture),
                Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, i++), CultureInfo.CurrentUICulture)));


            // DisplayMember and ValueMember are set before DataSource so that SelectedValue maps
            // to the key string.
            RP_TRIPSTOPComboBox.DisplayMember = "Value";
            RP_TRIPSTOPComboBox.ValueMember = "Key";
            RP_TRIPSTOPComboBox.DataSource = list;

            //RP_TRIPSTOPComboBox
            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "DETECTSTOPS"));
            // No formatting is applied, so ParamValue must hold the key text exactly, for example
            // "3".
            RP_TRIPSTOPComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // With no matching row, the control cannot be bound to a value and is disabled rather
            // than left editable.
            if (dv.Count == 0)
            {
                RP_TRIPSTOPComboBox.Enabled = false;
            }
            else
            {
                RP_TRIPSTOPComboBox.Enabled = true;
            }

            //RP_TRIPSTOP_ENGINTIMENumericUpDown
            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ENGINTIME"));

            // Formatting is enabled so the Parse and Format handlers convert between the stored
            // string and the control's decimal Value.
            binding = new Binding("Value", dv, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_TRIPSTOP_ENGINTIMENumericUpDown.DataBindings.Add(binding);


            if (dv.Count == 0)
            {
                RP_TRIPSTOP_ENGINTIMENumericUpDown.Enabled = false;
            }
            else
            {
                RP_TRIPSTOP_ENGINTIMENumericUpDown.Enabled = true;
            }

            //RP_TRIPSTOP_SPEEDTIMENumericUpDown
            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDTIME"));

            binding = new Binding("Value", dv, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_TRIPSTOP_SPEEDTIMENumericUpDown.DataBindings.Add(binding);


            if (dv.Count == 0)
            {
                RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = false;
            }
            else
            {
                RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = true;
            }

            //RP_TRIPSTOP_SPEEDMAXNumericUpDown
            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDMAX"));

            binding = new Binding("Value", dv, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The speed limit uses the distance handlers. It is stored in km/h and shown in the
            // user's units.
            binding.Parse += distance_Parse;
            binding.Format += distance_Format;
            RP_TRIPSTOP_SPEEDMAXNumericUpDown.DataBindings.Add(binding);

            if (dv.Count == 0)
            {
                RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = false;
            }
            else
            {
                RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = true;
            }

            zoneGroup1ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup1ComboBox.DisplayMember = "Name";
            // Each combo box gets its own BindingSource, so choosing a group in one does not move
            // the other's position.
            zoneGroup1ComboBox.DataSource = new BindingSource(Parameters, "ZONEGROUP");

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ZONEGROUP1"));
            // The zone group combo boxes are never disabled when their parameter row is missing,
            // unlike the other controls.
            zoneGroup1ComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            zoneGroup2ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup2ComboBox.DisplayMember = "Name";
            zoneGroup2ComboBox.DataSource = new BindingSource(Parameters, "ZONEGROUP");

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ZONEGROUP2"));
            zoneGroup2ComboBox.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Checks the enabled reset buttons.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            DataRow[] rows;

            foreach (Button button in resetButtons)
            {
                // A button with no Tag matches the row named exactly with the prefix; a tagged
                // button matches "<prefix>_<Tag>". The Tag must equal the parameter suffix used in
                // addControlDataBindings, or the button stays disabled.
                rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));
                if (rows.Length > 0)
                {
                    // A value counts as custom when its row carries a ClientId or a LoginId. A row
                    // with neither holds the default, so there is nothing to reset.
                    if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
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
                    // A parameter missing from the table also disables its button.
                    button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the reset buttons.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void enableResetButtons(bool enable)
        {
            foreach (Button button in resetButtons)
            {
                button.Enabled = enable;
            }
        }

        #endregion

        #region Binding Format Event Handlers       
       
        /// <summary>
        /// Handles the Format event of the decimal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal value;
            // Like distance_Format, this parses with the invariant culture. Stored text must
            // therefore match what distance_Parse and decimal_Parse write in that culture.
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                e.Value = value;
            }
        }

        /// <summary>
        /// Handles the Parse event of the decimal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            // Writes the control's decimal back as text because ParamValue is held as a string.
            // Non-decimal values pass through unchanged.
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Handles the Format event of the distance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalValue;
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue))
            {
                // The row stores km/h as invariant text. It is parsed with NumberStyles.Float and
                // the invariant culture, then converted to the user's units for display. If the
                // text does not parse, the value is left unchanged.
                e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)decimalValue);
            }
        }

        /// <summary>
        /// Handles the Parse event of the distance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ConvertEventArgs"/> instance containing the event data.</param>
        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                //convert to from measurement unit to kmh
                e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Handles the SelectedValueChanged event of the Control control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        /// <summary>
        /// Handles the ValueChanged event of the Control control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }       

        #endregion

        #region Reset buttons event handlers

        /// <summary>
        /// Handles the Click event of the resetButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                // Only the first matching row is reset. Duplicate names beyond it are ignored.
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));
                if (rows.Length > 0)
                {
                    try
                    {
                        // All reset buttons are disabled while Reset runs. The finally block
                        // re-evaluates them even if Reset throws, so no button stays disabled for
                        // a value that is still custom.
                        enableResetButtons(false);

                        Reset(rows[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }
        #endregion

        private void LoadUnloadParameters_Load(object sender, EventArgs e)
        {

        }
    }
}
