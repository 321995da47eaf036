/*
 * Edits two zone group choices of a report, each stored as a row of the PARAMETER table in
 * Parameters. After Load outside design mode, each drop-down lists the ZONEGROUP rows. Its
 * SelectedValue is bound to the ParamValue of the one parameter row whose Name is the prefix plus
 * a suffix, and a new selection is written to that row and committed at once. Buttons in
 * resetButtons are enabled only for parameters stored with a client or login scope, and their
 * state is recomputed after every parameters change and after each reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using Telleza.Common;
namespace Telleza.Reporting.Reports
{
    public partial class ZoneVisitorDetailedParameters : ReportParametersBase
    {
        #region Constants

        /// <summary>
        /// Row filters built from these pick a parameter by full name. For example, prefix
        /// RP_ZONEVISITORDETAILED and suffix BASEZONESGROUP give Name =
        /// 'RP_ZONEVISITORDETAILED_BASEZONESGROUP'.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        protected const string paramNameFormat = "{0}_{1}";

        #endregion

        #region Fields

        /// <summary>
        /// Buttons whose enabled state follows their parameter's scope. Each button's Tag holds the
        /// suffix used to find its parameter row.
        /// </summary>
        protected List<Button> resetButtons;

        private string paramNamePrefix;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneVisitorDetailedParameters"/> class.
        /// </summary>
        public ZoneVisitorDetailedParameters()
        {
            InitializeComponent();

            paramNamePrefix = "RP_ZONEVISITORDETAILED";
            // This overrides the true value set by InitializeComponent.
            ResetButtonVisible = false;
            Load += TripStopParameters_Load;
            // Both drop-downs push a new selection to their parameter row right away, in addition
            // to the binding's own update.
            zoneGroup1ComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            zoneGroup2ComboBox.SelectedValueChanged += Control_SelectedValueChanged;

            resetButtons = new List<Button>();
        }

        #endregion

        #region Override methods

        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            
            // Check if it's necessary to enable 'Reset' buttons
            checkEnabledResetButtons();
        }
        
        #endregion

        #region Methods
        
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // This acts only when the property is bound to a DataView that has at least one row.
            // The binding source is cast to a DataView, as addControlDataBindings creates it.
            if (control != null && control.DataBindings[propertyName] != null &&
                control.DataBindings[propertyName].DataSource != null &&
                ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // WriteValue copies the control value into the row, and EndEdit commits the
                // pending edit on the first filtered row. Refresh then makes the
                // ParametersBindingSource currency manager push the committed data back to its
                // bound controls.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }
        
        /// <summary>
        /// Builds a filter on Name: with a non-empty tag the name is prefix_tag, otherwise the bare
        /// prefix. For example, tag BASEZONESGROUP gives Name =
        /// 'RP_ZONEVISITORDETAILED_BASEZONESGROUP', and a null tag gives Name =
        /// 'RP_ZONEVISITORDETAILED'.
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
            {
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                    String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            else
            {
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
            }
        }
        
        #endregion

        #region Event handling methods

        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            // In design mode no bindings are added, so the drop-downs stay empty.
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }
        
        private void addControlDataBindings()
        {
            // ValueMember and DisplayMember are set before DataSource so the list binds to
            // ZoneGroupId and Name from the start. Each drop-down gets its own BindingSource, so
            // moving one selection does not move the other's position in ZONEGROUP.
            zoneGroup1ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup1ComboBox.DisplayMember = "Name";
            zoneGroup1ComboBox.DataSource = new BindingSource(Parameters, "ZONEGROUP");
            // This view is filtered down to the BASEZONESGROUP parameter row. Its ParamValue
            // becomes the drop-down's SelectedValue and is written back on each property change.
            var reportParams1 = new DataView(Parameters.Tables["PARAMETER"]);
            reportParams1.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "BASEZONESGROUP"));
            zoneGroup1ComboBox.DataBindings.Add("SelectedValue", reportParams1, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            
            zoneGroup2ComboBox.ValueMember = "ZoneGroupId";
            zoneGroup2ComboBox.DisplayMember = "Name";
            zoneGroup2ComboBox.DataSource = new BindingSource(Parameters, "ZONEGROUP");
            // The VISITEDZONESGROUP row follows the same pattern, in a separate view so the two
            // filters stay independent.
            var reportParams2 = new DataView(Parameters.Tables["PARAMETER"]);
            reportParams2.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "VISITEDZONESGROUP"));
            zoneGroup2ComboBox.DataBindings.Add("SelectedValue", reportParams2, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void checkEnabledResetButtons()
        {
            foreach (Button button in resetButtons)
            {
                // Initialize 'Enabled' property to false
                button.Enabled = false;

                // A button with no matching row keeps the false set above; if several rows match,
                // only the first decides.
                var parameter = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));
                if (parameter.Length > 0)
                {
                    // Enable Reset button if current parameter scope is not global (~ ClientId is not null or LoginId is not null) 
                    if (parameter[0]["ClientId"] != DBNull.Value || parameter[0]["LoginId"] != DBNull.Value)
                    {
                        button.Enabled = true;
                    }
                    else
                    {
                        button.Enabled = false;
                    }
                }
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
            decimal val;

            if (e.DesiredType == typeof(decimal) && Decimal.TryParse(e.Value.ToString(), out val))
            {
                e.Value = val;
            }
        }

        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                e.Value = e.Value.ToString();
            }
        }

        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal val;

            if (e.DesiredType == typeof(decimal) && Decimal.TryParse(e.Value.ToString(), System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out val))
            {
                e.Value = (decimal)(double)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)val);
            }
        }

        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // No decimal & fractioanl part.
                e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString(
                    "0", CultureInfo.InvariantCulture);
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

        private void resetButton_Click(object sender, EventArgs e)
        {
            // The clicked button's Tag selects the parameter row to reset; a click with no
            // matching row does nothing.
            var control = sender as Control;
            if (control != null)
            {
                var parameter = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));
                if (parameter.Length > 0)
                {
                    try
                    {
                        // All reset buttons are disabled while Reset runs. The finally block
                        // recomputes their state from the rows even if Reset throws.
                        enableResetButtons(false);
                        Reset(parameter[0]);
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
