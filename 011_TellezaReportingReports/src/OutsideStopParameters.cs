/*
 * Edits stop-related report parameters by binding each control to one row of the PARAMETER table,
 * found by a Name filter built from the constructor's prefix and a fixed key. Values are stored as
 * strings in ParamValue, so Format and Parse handlers convert them to decimals or booleans for the
 * controls and back to invariant strings, and change handlers write each edit into its row at
 * once. Bindings are made on Load, and the two stop-time checkboxes then decide whether their hour
 * and minute spinners are enabled. Reset buttons list their parameter keys in their Tag, separated
 * by '|', and are enabled only while a matching row has a ClientId or LoginId. Before saving,
 * modified rows without a ClientId are replaced by copies with a fresh ParameterId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Parameter panel for the outside-stop report, built on ReportParametersBase, whose Parameters
    /// data set, Reset method and dialog buttons it uses.
    /// </summary>
    public class OutsideStopParameters : ReportParametersBase
    {
        /// <summary>
        /// DataTable filter that selects a parameter row by its Name column; {0} is the full
        /// parameter name.
        /// </summary>
        protected const String nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins the prefix and a key into a parameter name, for example prefix P and key SHOWDOORS
        /// give P_SHOWDOORS.
        /// </summary>
        protected const String paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Reset buttons whose enabled state follows the data; a button left out of this list keeps
        /// whatever state the constructor gave it.
        /// </summary>
        protected List<Button> resetButtons;

        /// <summary>
        /// Prefix of every parameter name this panel reads or writes.
        /// </summary>
        private String paramNamePrefix;
        /// <summary>
        /// Container released in Dispose.
        /// </summary>
        private IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button resetButton1;
        private System.Windows.Forms.ComboBox RP_ESOG_RGEODATASOURCEComboBox;
        private System.Windows.Forms.Label geodatasourceLabel;
        private System.Windows.Forms.Label maxStopDurationLabel;
        private System.Windows.Forms.Label showDoorsLabel;
        private System.Windows.Forms.NumericUpDown RP_ESOG_STOPDURATION_NumericUpDown;
        private System.Windows.Forms.Button resetButton2;
        private System.Windows.Forms.CheckBox RP_ESOG_SHOWDOORScheckBox;
        private System.Windows.Forms.Button resetButton3;

        /// <summary>
        /// Creates the controls only; the prefixed constructor chains here before wiring events and
        /// rights.
        /// </summary>
        public OutsideStopParameters()
        {
            InitializeComponent();
        }
        private System.Windows.Forms.GroupBox stopSettingsGroupBox;
        private TableLayoutPanel tableLayoutPanel2;
        private Button resetButton5;
        private Button resetButton4;
        private Label minTimeMinuteLabel;
        private Label maxTimeMinuteLabel;
        private NumericUpDown MINIMUMSTOPTIMEMINUTESNumericUpDown;
        private NumericUpDown MAXIMUMSTOPTIMEMINUTESNumericUpDown;
        private Label maxTimeHourLabel;
        private Label minTimeHourLabel;
        private Label maxStopLabel;
        private Label minStopLabel;
        private CheckBox USEMINSTOPTIMECheckBox;
        private CheckBox USEMAXSTOPTIMECheckBox;
        private NumericUpDown MAXIMUMSTOPTIMEHOURSNumericUpDown;
        private NumericUpDown MINIMUMSTOPTIMEHOURSNumericUpDown;

        /// <summary>
        /// The base dialog's own reset button is hidden, since each setting has its own reset
        /// button.
        /// </summary>
        public OutsideStopParameters(String paramNamePrefix) : this()
        {
            this.paramNamePrefix = paramNamePrefix;

            ResetButtonVisible = false;

            // Bindings are deferred to Load because they need Parameters and the prefix.
            Load += TripStopParameters_Load;

            // The SHOWDOORS checkbox is not wired here; its CheckedChanged handler is attached in
            // InitializeComponent.
            RP_ESOG_RGEODATASOURCEComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            RP_ESOG_STOPDURATION_NumericUpDown.ValueChanged += RP_ESOG_STOPDURATION_NumericUpDown_ValueChanged;
            USEMINSTOPTIMECheckBox.CheckedChanged += ControlCheckedChanged;
            USEMAXSTOPTIMECheckBox.CheckedChanged += ControlCheckedChanged;
            MINIMUMSTOPTIMEHOURSNumericUpDown.ValueChanged += Control_ValueChanged;
            MAXIMUMSTOPTIMEHOURSNumericUpDown.ValueChanged += Control_ValueChanged;
            MINIMUMSTOPTIMEMINUTESNumericUpDown.ValueChanged += Control_ValueChanged;
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.ValueChanged += Control_ValueChanged;

            // Order of adding does not matter; checkEnabledResetButtons and enableResetButtons
            // visit every entry.
            resetButtons = new List<Button>();
            resetButtons.Add(resetButton1);
            
            // The stop duration can be edited and reset only by an admin who also has the
            // stop-duration right; otherwise its spinner and reset button stay disabled, because
            // resetButton2 never enters the list that would enable it again.
            if (ClientContext.Default.User.IsAdmin() && UserRights.GetInstance().CanUseStopDuration())
            {
                resetButtons.Add(resetButton2);
                RP_ESOG_STOPDURATION_LOCKED = false;
            }
            else
            {
                RP_ESOG_STOPDURATION_LOCKED = true;
                RP_ESOG_STOPDURATION_NumericUpDown.Enabled = false;
                resetButton2.Enabled = false;
            }

            resetButtons.Add(resetButton3);
            resetButtons.Add(resetButton4);
            resetButtons.Add(resetButton5);
        }

        /// <summary>
        /// Read in addControlDataBindings so that a row being present does not re-enable the
        /// spinner for users without the right; the constructor overwrites this initial value.
        /// </summary>
        private bool RP_ESOG_STOPDURATION_LOCKED = true;

        /// <summary>
        /// Any change to the parameters can add or remove client or login rows, so the reset
        /// buttons are rechecked afterwards.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();

            checkEnabledResetButtons();
        }
        /// <summary>
        /// Walks the PARAMETER rows by index because the loop removes rows while it runs.
        /// </summary>
        protected override void BeforeSaveParameters(ref DataSet parameters)
        {
            for (int i = 0; i < parameters.Tables["Parameter"].Rows.Count; i++)
            {
                DataRow row = parameters.Tables["Parameter"].Rows[i];

                // Only edited rows that carry no ClientId are given a new identity.
                if (row.RowState == DataRowState.Modified && row["ClientId"] == DBNull.Value)
                {
                    Object[] values = row.ItemArray;
                    // The copy gets one more than the highest ParameterId in the table, from
                    // getNextId.
                    values[parameters.Tables["Parameter"].Columns.IndexOf("ParameterId")] = getNextId(parameters.Tables["PARAMETER"], "ParameterId");
                    // LoadDataRow takes the copied values with the new id without accepting
                    // changes; the old row is then removed and i is stepped back so the row that
                    // moves into slot i is not skipped.
                    parameters.Tables["Parameter"].LoadDataRow(values, false);
                    parameters.Tables["PARAMETER"].Rows.Remove(row);
                    i--;
                }
            }
        }
       

        /// <summary>
        /// Pushes a control's current value into the first row of the DataView it is bound to.
        /// Nothing happens for a null control, a missing binding or a view with no rows, so
        /// controls without a parameter row are ignored.
        /// </summary>
        protected void WriteValueToDataSource(Control control, String propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null &&
                control.DataBindings[propertyName].DataSource != null && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // WriteValue copies the value into the row view, EndEdit commits that edit, and
                // the currency manager refresh lets other bound controls see it.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }
        /// <summary>
        /// Builds a Name filter for a tag: a non-empty tag gives Name = 'prefix_tag', while a null
        /// or empty tag gives Name = 'prefix' on its own.
        /// </summary>
        protected String GetRowFilter(String paramNamePrefix, Object tag)
        {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                    String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            else
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
        }
        /// <summary>
        /// Binds every control to its own DataView of PARAMETER, each filtered to one parameter
        /// name; a control whose row is missing is disabled.
        /// </summary>
        private void addControlDataBindings()
        {
            DataView bindingView;
            Binding binding;



            //RevGeocodingSource
            List<KeyValuePair<String, String>> RGEODATASOURCETypes = new List<KeyValuePair<string, string>>();
            // Offers every RevGeocodingSource value, but a value marked with
            // AssociatedExtraFeatureAttribute only when the user has rights to all of its marked
            // features.
            foreach (Object revGeocodingSource in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                Type genericEnumType = typeof(RevGeocodingSource);
                FieldInfo memInfo = genericEnumType.GetField(revGeocodingSource.ToString());
                // Attributes are read from the enum field found by the value's name.
                Object[] associatedExtraFeatures = memInfo.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);
                if (associatedExtraFeatures == null || associatedExtraFeatures.Length == 0)
                    RGEODATASOURCETypes.Add(new KeyValuePair<String, String>(((Int32)revGeocodingSource).ToString(),
                        Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)revGeocodingSource))));
                else
                {
                    // Starts true and is ANDed per attribute, so a single missing right drops the
                    // value from the list.
                    bool hasRights = true;
                    foreach (Object attribute in associatedExtraFeatures)
                    {
                        AssociatedExtraFeatureAttribute associatedExtraFeature = (AssociatedExtraFeatureAttribute)attribute;
                        hasRights &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), associatedExtraFeature.ExtraFeature);
                    }

                    if (hasRights)
                        RGEODATASOURCETypes.Add(new KeyValuePair<String, String>(((Int32)revGeocodingSource).ToString(),
                            Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)revGeocodingSource))));
                }
            }
            
            // Keys are the enum's integer as a string and texts come from resources named
            // prefix_RGEODATASOURCE_n; the string key is what gets compared with ParamValue.
            RP_ESOG_RGEODATASOURCEComboBox.DisplayMember = "Value";
            RP_ESOG_RGEODATASOURCEComboBox.ValueMember = "Key";
            RP_ESOG_RGEODATASOURCEComboBox.DataSource = RGEODATASOURCETypes;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "RGEODATASOURCE"));
            // Formatting is off here, so SelectedValue is written and read as the raw string,
            // which matches the string keys in the list.
            RP_ESOG_RGEODATASOURCEComboBox.DataBindings.Add("SelectedValue", bindingView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (bindingView.Count == 0)
                RP_ESOG_RGEODATASOURCEComboBox.Enabled = false;
            else
                RP_ESOG_RGEODATASOURCEComboBox.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "STOPDURATION"));
            // Formatting is on, so decimal_Format turns the stored string into a decimal for Value
            // and decimal_Parse turns it back into a string.
            binding = new Binding("Value", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            RP_ESOG_STOPDURATION_NumericUpDown.DataBindings.Add(binding);
            // A present row enables the spinner only when the stop-duration lock is off.
            if (bindingView.Count == 0)
                RP_ESOG_STOPDURATION_NumericUpDown.Enabled = false;
            else if (!RP_ESOG_STOPDURATION_LOCKED)
                RP_ESOG_STOPDURATION_NumericUpDown.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SHOWDOORS"));
            binding = new Binding("Checked", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += bool_Parse;
            binding.Format += bool_Format;
            RP_ESOG_SHOWDOORScheckBox.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                RP_ESOG_SHOWDOORScheckBox.Enabled = false;
            else
                RP_ESOG_SHOWDOORScheckBox.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "USEMINSTOPTIME"));
            binding = new Binding("Checked", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += bool_Parse;
            binding.Format += bool_Format;
            USEMINSTOPTIMECheckBox.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                USEMINSTOPTIMECheckBox.Enabled = false;
            else
                USEMINSTOPTIMECheckBox.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMUMSTOPTIMEHOURS"));
            binding = new Binding("Value", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            MINIMUMSTOPTIMEHOURSNumericUpDown.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = false;
            else
                MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMUMSTOPTIMEMINUTES"));
            binding = new Binding("Value", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            MINIMUMSTOPTIMEMINUTESNumericUpDown.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = false;
            else
                MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "USEMAXSTOPTIME"));
            binding = new Binding("Checked", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += bool_Parse;
            binding.Format += bool_Format;
            USEMAXSTOPTIMECheckBox.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                USEMAXSTOPTIMECheckBox.Enabled = false;
            else
                USEMAXSTOPTIMECheckBox.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MAXIMUMSTOPTIMEHOURS"));
            binding = new Binding("Value", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            MAXIMUMSTOPTIMEHOURSNumericUpDown.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = false;
            else
                MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = true;

            bindingView = new DataView(Parameters.Tables["PARAMETER"]);
            bindingView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter,
                String.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MAXIMUMSTOPTIMEMINUTES"));
            binding = new Binding("Value", bindingView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.DataBindings.Add(binding);
            if (bindingView.Count == 0)
                MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = false;
            else
                MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = true;
            // Runs last, so the two checkboxes decide the final enabled state of the hour and
            // minute spinners.
            CheckStopTimeFilter();
        }

        /// <summary>
        /// Enables the minimum spinners when the minimum checkbox is checked and the maximum
        /// spinners when the maximum checkbox is checked.
        /// </summary>
        private void CheckStopTimeFilter()
        {
            var MINIMUMSTOPTIME = USEMINSTOPTIMECheckBox.Checked;
            var MAXIMUMSTOPTIME = USEMAXSTOPTIMECheckBox.Checked;

            MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = MINIMUMSTOPTIME;
            MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = MINIMUMSTOPTIME;
            MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = MINIMUMSTOPTIME;

            MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = MAXIMUMSTOPTIME;
            MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = MAXIMUMSTOPTIME;
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = MAXIMUMSTOPTIME;

        }
        /// <summary>
        /// A button ends enabled if the first row found for any of its keys has a ClientId or
        /// LoginId; for example, if only the MINIMUMSTOPTIMEHOURS row of resetButton5 has a
        /// ClientId, the first key sets it false and the second sets it true and stops the loop.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            DataRow[] parameterRows;

            foreach (Button resetButton in resetButtons)
            {
                // A missing or non-string Tag fails here; every listed button has a string Tag.
                String[] columns = ((string)resetButton.Tag).Split(new[] { '|' });

                foreach (Object tag in columns)
                {
                    parameterRows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, tag));
                    if (parameterRows.Length > 0)
                    {
                        if (parameterRows[0]["ClientId"] != DBNull.Value || parameterRows[0]["LoginId"] != DBNull.Value)
                        {
                            resetButton.Enabled = true;
                            break;
                        }
                        else
                            resetButton.Enabled = false;
                    }
                    else
                        resetButton.Enabled = false;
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
        /// <summary>
        /// Returns one more than the largest id, for example ids 3, 7 and 5 give 8; an empty table,
        /// or a DBNull value in the first sorted row, gives 1.
        /// </summary>
        private int getNextId(DataTable dataTable, String idColumnName)
        {
            DataRow[] editedRows = dataTable.Select(String.Empty, String.Format(CultureInfo.InvariantCulture, "{0} DESC", idColumnName));
            if (editedRows.Length > 0 && editedRows[0][idColumnName] != DBNull.Value)
                return (int)editedRows[0][idColumnName] + 1;
            else
                return 1;
        }

        /// <summary>
        /// Bindings are skipped in design mode so the designer does not touch parameter data.
        /// </summary>
        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }
        /// <summary>
        /// Writes the stop duration as soon as its spinner changes.
        /// </summary>
        private void RP_ESOG_STOPDURATION_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }
        /// <summary>
        /// Writes the chosen reverse geocoding source as soon as the selection changes.
        /// </summary>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }
        /// <summary>
        /// Resets the first matching row of every key in the clicked button's Tag through the base
        /// Reset method. All reset buttons are disabled while a reset runs, and the finally block
        /// recomputes them even if Reset throws.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control button = sender as Control;
            if (button != null)
            {
                string[] columns = ((string)button.Tag).Split(new[] { '|' });

                DataRow[] parameterRows;
                foreach (var column in columns)
                {
                    parameterRows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, column));
                    if (parameterRows.Length > 0)
                    {
                        try
                        {
                            enableResetButtons(false);
                            Reset(parameterRows[0]);
                        }
                        finally
                        {
                            checkEnabledResetButtons();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the stored value to decimal for the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            // A stored value that does not parse is left as it is.
            decimal decimalNr;

            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimalNr))
                e.Value = decimalNr;
        }
        /// <summary>
        /// Downgrades the value to string.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            // Uses the invariant culture, so 1.5 is stored as 1.5 whatever the user's culture is.
            if (e.DesiredType == typeof(string) && e.Value is decimal)
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Stores a checkbox state as the text True or False.
        /// </summary>
        private void bool_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(String) && e.Value is bool)
                e.Value = ((Boolean)e.Value).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// bool.TryParse ignores case, so True and true both check the box; any other text is left
        /// unchanged.
        /// </summary>
        private void bool_Format(object sender, ConvertEventArgs e)
        {
            bool valueBool;

            if (e.DesiredType == typeof(bool) && bool.TryParse(e.Value.ToString(), out valueBool))
                e.Value = valueBool;
        }
        /// <summary>
        /// Wired in InitializeComponent for the SHOWDOORS checkbox.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Checked");
        }
        /// <summary>
        /// Shared by the four hour and minute spinners.
        /// </summary>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }
        /// <summary>
        /// Wired for both stop-time checkboxes in the constructor; InitializeComponent attaches
        /// USEMINSTOPTIMECheckBox_CheckedChanged first, so the spinners are re-enabled before the
        /// value is written.
        /// </summary>
        private void ControlCheckedChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Checked");
        }

        /// <summary>
        /// Handles both the minimum and the maximum checkbox, since CheckStopTimeFilter reads both.
        /// </summary>
        private void USEMINSTOPTIMECheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckStopTimeFilter();
        }

        /// <summary>
        /// Releases the designer components and then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and sets the limits the bindings work within: minute spinners range
        /// from 0 to 59, hour spinners from 0 to 999 and the stop duration from 0 to 65535. Each
        /// reset button's Tag lists the parameter keys it resets, joined by '|'.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutsideStopParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_ESOG_RGEODATASOURCEComboBox = new System.Windows.Forms.ComboBox();
            this.geodatasourceLabel = new System.Windows.Forms.Label();
            this.maxStopDurationLabel = new System.Windows.Forms.Label();
            this.showDoorsLabel = new System.Windows.Forms.Label();
            this.RP_ESOG_STOPDURATION_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton2 = new System.Windows.Forms.Button();
            this.RP_ESOG_SHOWDOORScheckBox = new System.Windows.Forms.CheckBox();
            this.resetButton3 = new System.Windows.Forms.Button();
            this.stopSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton5 = new System.Windows.Forms.Button();
            this.resetButton4 = new System.Windows.Forms.Button();
            this.minTimeMinuteLabel = new System.Windows.Forms.Label();
            this.maxTimeMinuteLabel = new System.Windows.Forms.Label();
            this.MINIMUMSTOPTIMEMINUTESNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MAXIMUMSTOPTIMEMINUTESNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxTimeHourLabel = new System.Windows.Forms.Label();
            this.minTimeHourLabel = new System.Windows.Forms.Label();
            this.maxStopLabel = new System.Windows.Forms.Label();
            this.minStopLabel = new System.Windows.Forms.Label();
            this.USEMINSTOPTIMECheckBox = new System.Windows.Forms.CheckBox();
            this.USEMAXSTOPTIMECheckBox = new System.Windows.Forms.CheckBox();
            this.MAXIMUMSTOPTIMEHOURSNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MINIMUMSTOPTIMEHOURSNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ESOG_STOPDURATION_NumericUpDown)).BeginInit();
            this.stopSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEMINUTESNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEHOURSNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEHOURSNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_ESOG_RGEODATASOURCEComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.geodatasourceLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.maxStopDurationLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.showDoorsLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RP_ESOG_STOPDURATION_NumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_ESOG_SHOWDOORScheckBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "RGEODATASOURCE";
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_ESOG_RGEODATASOURCEComboBox
            // 
            resources.ApplyResources(this.RP_ESOG_RGEODATASOURCEComboBox, "RP_ESOG_RGEODATASOURCEComboBox");
            this.RP_ESOG_RGEODATASOURCEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_ESOG_RGEODATASOURCEComboBox.FormattingEnabled = true;
            this.RP_ESOG_RGEODATASOURCEComboBox.Name = "RP_ESOG_RGEODATASOURCEComboBox";
            // 
            // geodatasourceLabel
            // 
            resources.ApplyResources(this.geodatasourceLabel, "geodatasourceLabel");
            this.geodatasourceLabel.Name = "geodatasourceLabel";
            // 
            // maxStopDurationLabel
            // 
            resources.ApplyResources(this.maxStopDurationLabel, "maxStopDurationLabel");
            this.maxStopDurationLabel.Name = "maxStopDurationLabel";
            // 
            // showDoorsLabel
            // 
            resources.ApplyResources(this.showDoorsLabel, "showDoorsLabel");
            this.showDoorsLabel.Name = "showDoorsLabel";
            // 
            // RP_ESOG_STOPDURATION_NumericUpDown
            // 
            resources.ApplyResources(this.RP_ESOG_STOPDURATION_NumericUpDown, "RP_ESOG_STOPDURATION_NumericUpDown");
            this.RP_ESOG_STOPDURATION_NumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RP_ESOG_STOPDURATION_NumericUpDown.Name = "RP_ESOG_STOPDURATION_NumericUpDown";
            this.RP_ESOG_STOPDURATION_NumericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "STOPDURATION";
            this.resetButton2.UseVisualStyleBackColor = true;
            this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_ESOG_SHOWDOORScheckBox
            // 
            resources.ApplyResources(this.RP_ESOG_SHOWDOORScheckBox, "RP_ESOG_SHOWDOORScheckBox");
            this.RP_ESOG_SHOWDOORScheckBox.Name = "RP_ESOG_SHOWDOORScheckBox";
            this.RP_ESOG_SHOWDOORScheckBox.UseVisualStyleBackColor = true;
            this.RP_ESOG_SHOWDOORScheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // resetButton3
            // 
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = "SHOWDOORS";
            this.resetButton3.UseVisualStyleBackColor = true;
            this.resetButton3.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // stopSettingsGroupBox
            // 
            resources.ApplyResources(this.stopSettingsGroupBox, "stopSettingsGroupBox");
            this.stopSettingsGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.stopSettingsGroupBox.Name = "stopSettingsGroupBox";
            this.stopSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.resetButton5, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.resetButton4, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.minTimeMinuteLabel, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.maxTimeMinuteLabel, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.MINIMUMSTOPTIMEMINUTESNumericUpDown, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.maxTimeHourLabel, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.minTimeHourLabel, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.maxStopLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.minStopLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.USEMINSTOPTIMECheckBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.USEMAXSTOPTIMECheckBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.MAXIMUMSTOPTIMEHOURSNumericUpDown, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.MINIMUMSTOPTIMEHOURSNumericUpDown, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // resetButton5
            // 
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "USEMINSTOPTIME|MINIMUMSTOPTIMEHOURS|MINIMUMSTOPTIMEMINUTES";
            this.resetButton5.UseVisualStyleBackColor = true;
            this.resetButton5.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = "USEMAXSTOPTIME|MAXIMUMSTOPTIMEHOURS|MAXIMUMSTOPTIMEMINUTES";
            this.resetButton4.UseVisualStyleBackColor = true;
            this.resetButton4.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // minTimeMinuteLabel
            // 
            resources.ApplyResources(this.minTimeMinuteLabel, "minTimeMinuteLabel");
            this.minTimeMinuteLabel.Name = "minTimeMinuteLabel";
            // 
            // maxTimeMinuteLabel
            // 
            resources.ApplyResources(this.maxTimeMinuteLabel, "maxTimeMinuteLabel");
            this.maxTimeMinuteLabel.Name = "maxTimeMinuteLabel";
            // 
            // MINIMUMSTOPTIMEMINUTESNumericUpDown
            // 
            resources.ApplyResources(this.MINIMUMSTOPTIMEMINUTESNumericUpDown, "MINIMUMSTOPTIMEMINUTESNumericUpDown");
            this.MINIMUMSTOPTIMEMINUTESNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MINIMUMSTOPTIMEMINUTESNumericUpDown.Name = "MINIMUMSTOPTIMEMINUTESNumericUpDown";
            this.MINIMUMSTOPTIMEMINUTESNumericUpDown.Tag = "MINMINUTE";
            this.MINIMUMSTOPTIMEMINUTESNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // MAXIMUMSTOPTIMEMINUTESNumericUpDown
            // 
            resources.ApplyResources(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown, "MAXIMUMSTOPTIMEMINUTESNumericUpDown");
            this.MAXIMUMSTOPTIMEMINUTESNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MAXIMUMSTOPTIMEMINUTESNumericUpDown.Name = "MAXIMUMSTOPTIMEMINUTESNumericUpDown";
            this.MAXIMUMSTOPTIMEMINUTESNumericUpDown.Tag = "MAXMINUTE";
            this.MAXIMUMSTOPTIMEMINUTESNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // maxTimeHourLabel
            // 
            resources.ApplyResources(this.maxTimeHourLabel, "maxTimeHourLabel");
            this.maxTimeHourLabel.Name = "maxTimeHourLabel";
            // 
            // minTimeHourLabel
            // 
            resources.ApplyResources(this.minTimeHourLabel, "minTimeHourLabel");
            this.minTimeHourLabel.Name = "minTimeHourLabel";
            // 
            // maxStopLabel
            // 
            resources.ApplyResources(this.maxStopLabel, "maxStopLabel");
            this.maxStopLabel.Name = "maxStopLabel";
            // 
            // minStopLabel
            // 
            resources.ApplyResources(this.minStopLabel, "minStopLabel");
            this.minStopLabel.Name = "minStopLabel";
            // 
            // USEMINSTOPTIMECheckBox
            // 
            resources.ApplyResources(this.USEMINSTOPTIMECheckBox, "USEMINSTOPTIMECheckBox");
            this.USEMINSTOPTIMECheckBox.Name = "USEMINSTOPTIMECheckBox";
            this.USEMINSTOPTIMECheckBox.Tag = "USEMINSTOPTIME";
            this.USEMINSTOPTIMECheckBox.UseVisualStyleBackColor = true;
            this.USEMINSTOPTIMECheckBox.CheckedChanged += new System.EventHandler(this.USEMINSTOPTIMECheckBox_CheckedChanged);
            // 
            // USEMAXSTOPTIMECheckBox
            // 
            resources.ApplyResources(this.USEMAXSTOPTIMECheckBox, "USEMAXSTOPTIMECheckBox");
            this.USEMAXSTOPTIMECheckBox.Name = "USEMAXSTOPTIMECheckBox";
            this.USEMAXSTOPTIMECheckBox.Tag = "USEMAXSTOPTIME";
            this.USEMAXSTOPTIMECheckBox.UseVisualStyleBackColor = true;
            this.USEMAXSTOPTIMECheckBox.CheckedChanged += new System.EventHandler(this.USEMINSTOPTIMECheckBox_CheckedChanged);
            // 
            // MAXIMUMSTOPTIMEHOURSNumericUpDown
            // 
            resources.ApplyResources(this.MAXIMUMSTOPTIMEHOURSNumericUpDown, "MAXIMUMSTOPTIMEHOURSNumericUpDown");
            this.MAXIMUMSTOPTIMEHOURSNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.MAXIMUMSTOPTIMEHOURSNumericUpDown.Name = "MAXIMUMSTOPTIMEHOURSNumericUpDown";
            this.MAXIMUMSTOPTIMEHOURSNumericUpDown.Tag = "MAXHOUR";
            this.MAXIMUMSTOPTIMEHOURSNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MINIMUMSTOPTIMEHOURSNumericUpDown
            // 
            resources.ApplyResources(this.MINIMUMSTOPTIMEHOURSNumericUpDown, "MINIMUMSTOPTIMEHOURSNumericUpDown");
            this.MINIMUMSTOPTIMEHOURSNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.MINIMUMSTOPTIMEHOURSNumericUpDown.Name = "MINIMUMSTOPTIMEHOURSNumericUpDown";
            this.MINIMUMSTOPTIMEHOURSNumericUpDown.Tag = "MINHOUR";
            this.MINIMUMSTOPTIMEHOURSNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // OutsideStopParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.stopSettingsGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Name = "OutsideStopParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.stopSettingsGroupBox, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ESOG_STOPDURATION_NumericUpDown)).EndInit();
            this.stopSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEMINUTESNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEHOURSNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEHOURSNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
