/*
 * Edits three report parameters, each stored in a PARAMETER row named prefix + "_" + suffix.
 * DistCalcDataSource is edited through a code drop-down, BASESUPERVISORGROUP is picked from the
 * GROUP table, and ROSHENSTANDARD is a number converted between kilometres and display units. The
 * constructor subscribes change handlers that write every edit straight back to its row, and Load
 * builds the bindings. When parameters change or the reset button is clicked, the button is
 * re-enabled only if its row carries a ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Telleza.Reporting.Reports
{
    public partial class TradePointParameters : ReportParametersBase
    {
        protected const string nameRowFilter = "Name = '{0}'";
        protected const string paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Holds resetButton1, whose Tag "DistCalcDataSource" selects the row it resets; its click
        /// handler is attached in InitializeComponent.
        /// </summary>
        protected List<Button> resetButtons;
        #region ReportParameters
        private string paramNamePrefix;
        #endregion

        public TradePointParameters(string paramNamePrefix)
        {

            InitializeComponent();

            #region ReportParameters
            
            this.paramNamePrefix = paramNamePrefix;
            // Overrides the designer's true value for the base form's reset button.
            ResetButtonVisible = false;

            Load += new EventHandler(TripStopParameters_Load);
            speedCalcDataSourceComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            zoneGroup1ComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            RP_ROSHENSTANDARNumericUpDown.ValueChanged += Control_ValueChanged;

            resetButtons = new List<Button>();
            resetButtons.Add(resetButton1);

            #endregion
        }

        /// <summary>
        /// Recomputes the reset button's state whenever the parameter data changes.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            checkEnabledResetButtons();
        }

        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // The view's first row receives the control's value and commits it. The currency
            // manager refresh then updates the other bound controls.
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            // For the prefix "P" and the tag "DistCalcDataSource", this yields "Name =
            // 'P_DistCalcDataSource'". A null or empty tag filters on the prefix alone.
            return tag != null && !string.IsNullOrEmpty(tag.ToString())
                            ? string.Format(CultureInfo.InvariantCulture, nameRowFilter,
                                            string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix,
                                                          tag.ToString()))
                            : string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
        }        

        #region ReportParameters
        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }

        private void addControlDataBindings()
        {
            // speedCalcDataSourceComboBox
            var speedDistanceCalculationDataSource = new List<KeyValuePair<string, string>>();
            // The blank entry gives the stored code "0" something to display. GPS, CAN and
            // Odometer map to "1", "2" and "3".
            speedDistanceCalculationDataSource.Add(new KeyValuePair<string, string>("", "0"));
            speedDistanceCalculationDataSource.Add(new KeyValuePair<string, string>("GPS", "1"));
            speedDistanceCalculationDataSource.Add(new KeyValuePair<string, string>("CAN", "2"));
            speedDistanceCalculationDataSource.Add(new KeyValuePair<string, string>("Odometer", "3"));
            speedCalcDataSourceComboBox.DisplayMember = "Key";
            speedCalcDataSourceComboBox.ValueMember = "Value";
            speedCalcDataSourceComboBox.DataSource = speedDistanceCalculationDataSource;
            DataView dt = new DataView(Parameters.Tables["PARAMETER"]);
            dt.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "DistCalcDataSource"));
            speedCalcDataSourceComboBox.DataBindings.Add("SelectedValue", dt, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            // Without a matching row there is nothing to edit, so the combo is disabled.
            if (dt.Count == 0)
            {
                speedCalcDataSourceComboBox.Enabled = false;
            }
            else
            {
                speedCalcDataSourceComboBox.Enabled = true;
            }

            // zoneGroup1ComboBox
            DataRow defaltGroupRow = Parameters.Tables["GROUP"].NewRow();
            defaltGroupRow["GroupId"] = -1;
            defaltGroupRow["Name"] = "-";
            defaltGroupRow["ClientId"] = 0;
            Parameters.Tables["GROUP"].Rows.Add(defaltGroupRow);

            
            zoneGroup1ComboBox.ValueMember = "GroupId";
            zoneGroup1ComboBox.DisplayMember = "Name";

            // Sorting by Name orders the "-" entry together with the real groups.
            zoneGroup1ComboBox.DataSource = new BindingSource(Parameters, "GROUP");
            ((BindingSource)zoneGroup1ComboBox.DataSource).Sort = "Name";

            dt = new DataView(Parameters.Tables["PARAMETER"]);
            dt.Sort = "Name";
            dt.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "BASESUPERVISORGROUP"));
            // The selected GroupId is written back as the BASESUPERVISORGROUP row's ParamValue.
            zoneGroup1ComboBox.DataBindings.Add("SelectedValue", dt, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            
            // distance
            dt = new DataView(Parameters.Tables["PARAMETER"]);
            dt.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ROSHENSTANDARD"));
            // The Format and Parse handlers convert between the stored kilometre string and the
            // display-unit decimal the NumericUpDown shows.
            Binding distanceBinding = new Binding("Value", dt, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            distanceBinding.Parse += distance_Parse;
            distanceBinding.Format += distance_Format;
            RP_ROSHENSTANDARNumericUpDown.DataBindings.Add(distanceBinding);
            // As with the data source combo, the control is disabled when its row is missing.
            if (dt.Count == 0)
            {
                RP_ROSHENSTANDARNumericUpDown.Enabled = false;
            }
            else
            {
                RP_ROSHENSTANDARNumericUpDown.Enabled = true;
            }
            
        }

        private void checkEnabledResetButtons()
        {
            DataRow[] dr;
            foreach (Button resetButton in resetButtons)
            {
                dr = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, resetButton.Tag));
                if (dr.Length > 0)
                {
                    // Enabled only for a row with a non-null ClientId or LoginId; a missing row
                    // also disables the button.
                    if (dr[0]["ClientId"] != DBNull.Value || dr[0]["LoginId"] != DBNull.Value)
                    {
                        resetButton.Enabled = true;
                    }
                    else
                        resetButton.Enabled = false;
                }
                else
                    resetButton.Enabled = false;
            }
        }

        private void enableResetButtons(bool enable)
        {
            foreach (Button resetButton in resetButtons)
            {
                resetButton.Enabled = enable;
            }
        }

        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal decResult;
            if (e.DesiredType == typeof(decimal))
            {
                if (decimal.TryParse(e.Value.ToString(), out decResult))
                {
                    e.Value = decResult;
                }
            }
        }

        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is decimal)
                    e.Value = e.Value.ToString();
            }
        }

        /// <summary>
        /// Reads the stored value as an invariant-culture number of kilometres and converts it to
        /// display units. If parsing fails, for example on a null value whose text is empty, the
        /// value is left unchanged.
        /// </summary>
        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal decResult;
            if (e.DesiredType == typeof(decimal))
            {
                if (decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out decResult))
                {
                    e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)decResult);
                }
            }
        }

        /// <summary>
        /// Converts the displayed value back to kilometres and stores it as a whole number. A
        /// result of 12.6 km is stored as "13", while 12.5 rounds to even and is stored as "12".
        /// </summary>
        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is decimal)
                    e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Each selection change is committed at once through WriteValueToDataSource.
        /// </summary>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Locates the row named by the clicked button's Tag and restores it through the base
        /// Reset. The buttons stay disabled while Reset runs, and the finally block recomputes
        /// their state even if Reset throws.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control sourceControl = sender as Control;
            if (sourceControl != null)
            {
                DataRow[] dr = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, sourceControl.Tag));
                if (dr.Length > 0)
                {
                    try
                    {
                        enableResetButtons(false);

                        Reset(dr[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }
        #endregion
    }
}
