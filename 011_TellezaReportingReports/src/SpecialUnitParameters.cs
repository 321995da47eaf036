/*
 * Edits five settings, each stored as one row in the PARAMETER table of the inherited Parameters
 * data set. On Load, each row is looked up by Name = "RP_SPECIALUNIT_<key>". Each control is bound
 * to its own filtered DataView, and Format/Parse handlers turn the stored text into the control
 * value and back. Value-change handlers push each edit into the row at once and refresh the base
 * binding source. Per-row reset buttons find their row through their Tag. Their enabled state is
 * recomputed whenever the base reports changed parameters, and each one calls the base Reset on
 * its row.
 */
namespace Telleza.Reporting.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Telleza.Reporting.Reports.Properties;
    using Jalterex.Globalization;

    public class SpecialUnitParameters : ReportParametersBase
    {
        /// <summary>
        /// DataColumn expression shared by DataView.RowFilter and DataTable.Select; the placeholder
        /// receives a full parameter name such as RP_SPECIALUNIT_FUELSOURCE.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins a prefix and a key with an underscore, e.g. "RP_SPECIALUNIT" and "MAXSTOPSPEED"
        /// give "RP_SPECIALUNIT_MAXSTOPSPEED"; also used to build indexed resource names such as
        /// RP_SPECIALUNIT_FUELSOURCE_0.
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";
        /// <summary>
        /// Reset buttons walked by checkEnabledResetButtons and enableResetButtons; a new reset
        /// button must be added here in the constructor as well as given a Tag, or its enabled
        /// state is never managed.
        /// </summary>
        protected List<Button> resetButtons;
        /// <summary>
        /// Set once in the constructor; every row lookup in this class prepends it to a parameter
        /// key.
        /// </summary>
        private string paramNamePrefix;
        private IContainer components;
        protected GroupBox groupBox1;
        protected TableLayoutPanel tableLayoutPanel1;

        private Label label5;
        private Label maxStopSpeedFormat;
        private NumericUpDown RP_TRIPSTOP_SPEEDMAXNumericUpDown;
        private Button resetButton6;
        private Button resetButton5;
        private NumericUpDown RP_TRIPSTOP_SPEEDTIMENumericUpDown;
        protected ToolTip toolTip;
        private Label distDataSourceLabel;
        private Label fuelDataSourceLabel;
        private ComboBox fuelDataSourceComboBox;
        private Button resetButton7;
        private ComboBox distDataSourceComboBox;
        private Button resetButton8;
        private NumericUpDown RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown;
        private Label label1;
        private Button resetButton1;

        public SpecialUnitParameters()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the label's text is applied from resources
            // there; that text is then passed through FormatSpeedUnits for the configured
            // measurement system.
            this.maxStopSpeedFormat.Text = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem).FormatSpeedUnits(this.maxStopSpeedFormat.Text);
            this.paramNamePrefix = "RP_SPECIALUNIT";
            // InitializeComponent sets ResetButtonVisible to true, but this assignment runs
            // afterwards, so the constructed control ends with it false.
            this.ResetButtonVisible = false;

            // Bindings are built in the Load handler, not here; that handler reads the inherited
            // Parameters table and does nothing in the designer.
            this.Load += this.TripStopParameters_Load;
            // Besides the bindings' OnPropertyChanged update mode, every edit is written through
            // explicitly with WriteValue and EndEdit, so the row is committed as soon as the value
            // changes.
            this.fuelDataSourceComboBox.SelectedValueChanged += this.Control_SelectedValueChanged;
            this.distDataSourceComboBox.SelectedValueChanged += this.Control_SelectedValueChanged;
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.ValueChanged += this.Control_ValueChanged;
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.ValueChanged += this.Control_ValueChanged;
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.ValueChanged += this.Control_ValueChanged;

            //agreguojam resetinimo mygtukus, kuriuos bus galimia aktyvuoti pagal PARAMETERS lentelėje esančius parametrus
            //jei yra parametro eilutė - mygtukas bus aktyvuojamas, kitu atveju - deaktyvuojamas
            this.resetButtons = new List<Button>();
            // List order only sets iteration order; the Tag assigned in InitializeComponent
            // decides which parameter row each button maps to.
            this.resetButtons.Add(this.resetButton1);
            this.resetButtons.Add(this.resetButton5);
            this.resetButtons.Add(this.resetButton6);
            this.resetButtons.Add(this.resetButton7);
            this.resetButtons.Add(this.resetButton8);
        }


        /// <summary>
        /// Pakeitus paramerų lentelę patikrinama ar aktyvuoti mygtukus
        /// </summary>
        protected override void OnParametersChanged()
        {
            // Base processing runs first, then the buttons are rechecked, since the new parameter
            // rows may have appeared, vanished or changed their ClientId/LoginId.
            base.OnParametersChanged();
            this.checkEnabledResetButtons();
        }

        /// <summary>
        /// Commits the control's bound property into the first row of its DataView. It does nothing
        /// when the control is null, has no binding for the property, has no data source, or when
        /// the filtered view is empty because the row is missing. The data source must be a
        /// DataView or the cast throws. EndEdit finalises the pending row edit, and refreshing the
        /// base currency manager lets bindings on the parameters list see the change.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null
                && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                this.ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// With prefix "RP_SPECIALUNIT" and tag "MAXSTOPSPEED" this returns Name =
        /// 'RP_SPECIALUNIT_MAXSTOPSPEED'; a null or empty tag falls back to the bare prefix, Name =
        /// 'RP_SPECIALUNIT'.
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter,
                    string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            return string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, paramNamePrefix);
        }

        #region Events handlers
        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            // Keeps the designer from touching the Parameters table.
            if (!this.DesignMode)
            {
                this.addControlDataBindings();
            }
        }

        private void addControlDataBindings()
        {
            List<KeyValuePair<string, string>> dataSourceList;
            DataView paramDataView;

            //--------------------------------------------------------------
            // FUELSOURCE
            //--------------------------------------------------------------
            int i = 0;
            // The first item has key "-1" and text from resource RP_SPECIALUNIT_FUELSOURCE_01; the
            // next four have keys "0" to "3" and texts from RP_SPECIALUNIT_FUELSOURCE_0 to _3.
            dataSourceList = new List<KeyValuePair<string, string>>();
            dataSourceList.Add(new KeyValuePair<string, string>((-1).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString("RP_SPECIALUNIT_FUELSOURCE_01", CultureInfo.CurrentUICulture)));
            // Arguments are evaluated left to right, so the key is taken from i before the i++
            // inside the resource name runs; key and resource index therefore match: key "0" with
            // _0, after which i is 1.
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_FUELSOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_FUELSOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_FUELSOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_FUELSOURCE", i++), CultureInfo.CurrentUICulture)));
            // DisplayMember and ValueMember are set before DataSource, so the list is shown with
            // them from the first bind.
            this.fuelDataSourceComboBox.DisplayMember = "Value";
            this.fuelDataSourceComboBox.ValueMember = "Key";
            this.fuelDataSourceComboBox.DataSource = dataSourceList;
            // Each parameter gets its own DataView over the same table, so each row filter stays
            // independent of the others.
            paramDataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            paramDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, this.paramNamePrefix, "FUELSOURCE"));
            // With formatting disabled, no Format/Parse handlers run, and ParamValue is matched
            // directly against the invariant-culture string keys.
            this.fuelDataSourceComboBox.DataBindings.Add("SelectedValue", paramDataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            // A missing row leaves nothing to edit, so the control is disabled;
            // WriteValueToDataSource also skips an empty view.
            if (paramDataView.Count == 0)
            {
                this.fuelDataSourceComboBox.Enabled = false;
            }
            else
            {
                this.fuelDataSourceComboBox.Enabled = true;
            }

            //--------------------------------------------------------------
            // DISTCALCDATASOURCE
            //--------------------------------------------------------------
            i = 0;
            // i was reset to 0 above, so the distance list again has keys "-1" and "0" to "3",
            // taken from the DISTCALCDATASOURCE resources.
            dataSourceList = new List<KeyValuePair<string, string>>();
            dataSourceList.Add(new KeyValuePair<string, string>((-1).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString("RP_SPECIALUNIT_DISTCALCDATASOURCE_01", CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_DISTCALCDATASOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_DISTCALCDATASOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_DISTCALCDATASOURCE", i++), CultureInfo.CurrentUICulture)));
            dataSourceList.Add(new KeyValuePair<string, string>((i).ToString(CultureInfo.InvariantCulture), Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, "RP_SPECIALUNIT_DISTCALCDATASOURCE", i++), CultureInfo.CurrentUICulture)));
            this.distDataSourceComboBox.DisplayMember = "Value";
            this.distDataSourceComboBox.ValueMember = "Key";
            this.distDataSourceComboBox.DataSource = dataSourceList;
            paramDataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            paramDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, this.paramNamePrefix, "DISTCALCDATASOURCE"));
            this.distDataSourceComboBox.DataBindings.Add("SelectedValue", paramDataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (paramDataView.Count == 0)
            {
                this.distDataSourceComboBox.Enabled = false;
            }
            else
            {
                this.distDataSourceComboBox.Enabled = true;
            }

            //--------------------------------------------------------------
            // MINSTOPTIME
            //--------------------------------------------------------------

            paramDataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            paramDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, this.paramNamePrefix, "MINSTOPTIME"));
            // Formatting is enabled so that decimal_Format turns the stored text into a decimal
            // for the control and decimal_Parse writes it back as invariant text.
            Binding binding = new Binding("Value", paramDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += this.decimal_Parse;
            binding.Format += this.decimal_Format;
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.DataBindings.Add(binding);
            if (paramDataView.Count == 0)
            {
                this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Enabled = true;
            }

            //--------------------------------------------------------------
            // MAXSTOPSPEED
            //--------------------------------------------------------------
            paramDataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            paramDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, this.paramNamePrefix, "MAXSTOPSPEED"));
            // The stored value is treated as kilometres: it is shown through the report's current
            // units converter and converted back to kilometres when it is saved.
            binding = new Binding("Value", paramDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += this.distance_Parse;
            binding.Format += this.distance_Format;
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.DataBindings.Add(binding);
            if (paramDataView.Count == 0)
            {
                this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Enabled = true;
            }

            //--------------------------------------------------------------
            // NODATATIMEOUT
            //--------------------------------------------------------------
            paramDataView = new DataView(this.Parameters.Tables["PARAMETER"]);
            paramDataView.RowFilter = string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, SpecialUnitParameters.paramNameFormat, this.paramNamePrefix, "NODATATIMEOUT"));
            // The stored value is TimeSpan text, while the control shows and edits whole minutes.
            binding = new Binding("Value", paramDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += this.timeSpan_Parse;
            binding.Format += this.timeSpan_Format;
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.DataBindings.Add(binding);
            if (paramDataView.Count == 0)
            {
                this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Enabled = false;
            }
            else
            {
                this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Enabled = true;
            }

        }

        /// <summary>
        /// A button is enabled only when its row exists and has a non-null ClientId or LoginId; a
        /// missing row, or one with both columns null, disables it.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            DataRow[] paramRows;
            foreach (Button btn in this.resetButtons)
            {
                paramRows = this.Parameters.Tables["PARAMETER"].Select(this.GetRowFilter(this.paramNamePrefix, btn.Tag));
                if (paramRows.Length > 0)
                {
                    if (paramRows[0]["ClientId"] != DBNull.Value || paramRows[0]["LoginId"] != DBNull.Value)
                    {
                        btn.Enabled = true;
                    }
                    else
                    {
                        btn.Enabled = false;
                    }
                }
                else
                {
                    btn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Aktyvuoja arba deaktyvuoja visus nustatymo iš naujo mygtukus jei yra poreikis juos reaktyvuoti
        /// </summary>
        /// <param name="enable">Nustaytoja mygtukų aktyvacijai (true) arba deaktyvacijai (false)</param>
        private void enableResetButtons(bool enable)
        {
            // Used by resetButton_Click to disable every reset button while a reset runs.
            foreach (Button btn in this.resetButtons)
            {
                btn.Enabled = enable;
            }
        }

        #region Miles to Km conversion and vice versa
        /// <summary>
        /// Tekstines reiksmes konvertuoja i Decimal objektus
        /// </summary>
        private void decimal_Format(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            // Converts only when the control wants a decimal and the text parses in the invariant
            // culture, so "12.5" gives 12.5m under any UI culture. Otherwise e.Value is left
            // untouched, e.g. DBNull, whose ToString is empty, fails TryParse.
            decimal conVal;
            //jei visos salygos atitinka, tai konvertuojam 
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out conVal))
            {
                e.Value = conVal;
            }
        }

        /// <summary>
        /// UITypeEditorProvider valdiklise vykdmyas konvertavimas yra apvercas, nes
        /// norint pakeisti duomu israsktuos metodo turi buti mapinamas issaugant duomenis 
        /// I DUOMENU SALTINI
        /// </summary>
        private void decimal_Parse(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            // Only a decimal going to a string is converted; other directions pass through
            // unchanged.
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // Writes the text in the invariant culture. This is the counterpart of
                // decimal_Format.
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Decimal objektus, kuriu tipas nera String konvertuoja i vartotojo pasirinktu matavimo vienetu sistemos verte
        /// </summary>
        private void distance_Format(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            decimal conVal;
            //jei visos salygos atitinka, tai konvertuojam 
            if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out conVal))
            {
                e.Value = (decimal)this.Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)conVal);
            }
        }

        /// <summary>
        /// UITypeEditorProvider valdiklise vykdmyas konvertavimas yra apvercas, nes
        /// norint pakeisti duomu israsktuos metodo turi buti mapinamas issaugant duomenis 
        /// I DUOMENU SALTINI
        /// </summary>
        private void distance_Parse(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // The edited value is converted back to kilometres and rounded to a whole number
                // before it is stored. Math.Round on a double rounds halves to even, so 12.5 km is
                // stored as "12" and 13.5 as "14".
                e.Value = Math.Round(this.Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
            }
        }


        /// <summary>
        /// TimeSpan reiksmes konvertuoja i minuciu skaiciu
        /// </summary>
        private void timeSpan_Format(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            TimeSpan conVal;
            //jei visos salygos atitinka, tai konvertuojam 
            if (e.DesiredType == typeof(decimal) && TimeSpan.TryParse(e.Value.ToString(), out conVal))
            {
                e.Value = (decimal)conVal.TotalMinutes;
            }
        }

        /// <summary>
        /// UITypeEditorProvider valdiklise vykdmyas konvertavimas yra apvercas, nes
        /// norint pakeisti duomu israsktuos metodo turi buti mapinamas issaugant duomenis 
        /// I DUOMENU SALTINI
        /// </summary>
        private void timeSpan_Parse(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // The int cast truncates fractional minutes: 90.7 becomes 90, stored as
                // "01:30:00". Minutes above 59 are normalised, so the control's maximum of 1000 is
                // stored as "16:40:00".
                e.Value = new TimeSpan(0, (int)(decimal)e.Value, 0).ToString();
            }
        }
        #endregion Miles to Km conversion and vice versa



        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            // The property name must match the one the combo boxes are bound with in
            // addControlDataBindings.
            this.WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            // Used by all three NumericUpDown controls, which are bound on "Value".
            this.WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// The clicked button's Tag selects the row; a click with no matching row does nothing.
        /// Every reset button is disabled while the base Reset runs. The finally block recomputes
        /// their state from the table even if Reset throws.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                DataRow[] paramRows = this.Parameters.Tables["PARAMETER"].Select(this.GetRowFilter(this.paramNamePrefix, control.Tag));
                if (paramRows.Length > 0)
                {
                    try
                    {
                        this.enableResetButtons(false);
                        this.Reset(paramRows[0]);
                    }
                    finally
                    {
                        this.checkEnabledResetButtons();
                    }
                }
            }
        }
        #endregion Events handlers

        /// <summary>
        /// components owns the toolTip, so disposing it releases the tooltip before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays the panel out as label, editor and reset button in rows 0 to 4 of a table. The
        /// button Tags set here (FUELSOURCE, DISTCALCDATASOURCE, MAXSTOPSPEED, MINSTOPTIME,
        /// NODATATIMEOUT) must match the keys used in addControlDataBindings. The no-data timeout
        /// control steps by 10 up to 1000, in the minutes that timeSpan_Format produces, with a
        /// default of 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialUnitParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.fuelDataSourceLabel = new System.Windows.Forms.Label();
            this.fuelDataSourceComboBox = new System.Windows.Forms.ComboBox();
            this.resetButton7 = new System.Windows.Forms.Button();
            this.maxStopSpeedFormat = new System.Windows.Forms.Label();
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton6 = new System.Windows.Forms.Button();
            this.distDataSourceLabel = new System.Windows.Forms.Label();
            this.distDataSourceComboBox = new System.Windows.Forms.ComboBox();
            this.resetButton8 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton5 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.fuelDataSourceLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fuelDataSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton7, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.maxStopSpeedFormat, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.distDataSourceLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.distDataSourceComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton8, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "NODATATIMEOUT";
            this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown
            // 
            resources.ApplyResources(this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown, "RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown");
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Name = "RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown";
            this.toolTip.SetToolTip(this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown, resources.GetString("RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.ToolTip"));
            this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fuelDataSourceLabel
            // 
            resources.ApplyResources(this.fuelDataSourceLabel, "fuelDataSourceLabel");
            this.fuelDataSourceLabel.Name = "fuelDataSourceLabel";
            // 
            // fuelDataSourceComboBox
            // 
            resources.ApplyResources(this.fuelDataSourceComboBox, "fuelDataSourceComboBox");
            this.fuelDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fuelDataSourceComboBox.FormattingEnabled = true;
            this.fuelDataSourceComboBox.Name = "fuelDataSourceComboBox";
            // 
            // resetButton7
            // 
            resources.ApplyResources(this.resetButton7, "resetButton7");
            this.resetButton7.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton7.Name = "resetButton7";
            this.resetButton7.Tag = "FUELSOURCE";
            this.toolTip.SetToolTip(this.resetButton7, resources.GetString("resetButton7.ToolTip"));
            this.resetButton7.UseVisualStyleBackColor = true;
            this.resetButton7.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // maxStopSpeedFormat
            // 
            resources.ApplyResources(this.maxStopSpeedFormat, "maxStopSpeedFormat");
            this.maxStopSpeedFormat.Name = "maxStopSpeedFormat";
            // 
            // RP_TRIPSTOP_SPEEDMAXNumericUpDown
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, "RP_TRIPSTOP_SPEEDMAXNumericUpDown");
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Name = "RP_TRIPSTOP_SPEEDMAXNumericUpDown";
            this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDMAXNumericUpDown.ToolTip"));
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = "MAXSTOPSPEED";
            this.toolTip.SetToolTip(this.resetButton6, resources.GetString("resetButton6.ToolTip"));
            this.resetButton6.UseVisualStyleBackColor = true;
            this.resetButton6.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // distDataSourceLabel
            // 
            resources.ApplyResources(this.distDataSourceLabel, "distDataSourceLabel");
            this.distDataSourceLabel.Name = "distDataSourceLabel";
            // 
            // distDataSourceComboBox
            // 
            resources.ApplyResources(this.distDataSourceComboBox, "distDataSourceComboBox");
            this.distDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.distDataSourceComboBox.FormattingEnabled = true;
            this.distDataSourceComboBox.Name = "distDataSourceComboBox";
            // 
            // resetButton8
            // 
            resources.ApplyResources(this.resetButton8, "resetButton8");
            this.resetButton8.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton8.Name = "resetButton8";
            this.resetButton8.Tag = "DISTCALCDATASOURCE";
            this.toolTip.SetToolTip(this.resetButton8, resources.GetString("resetButton8.ToolTip"));
            this.resetButton8.UseVisualStyleBackColor = true;
            this.resetButton8.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // RP_TRIPSTOP_SPEEDTIMENumericUpDown
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, "RP_TRIPSTOP_SPEEDTIMENumericUpDown");
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Name = "RP_TRIPSTOP_SPEEDTIMENumericUpDown";
            this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDTIMENumericUpDown.ToolTip"));
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "MINSTOPTIME";
            this.toolTip.SetToolTip(this.resetButton5, resources.GetString("resetButton5.ToolTip"));
            this.resetButton5.UseVisualStyleBackColor = true;
            this.resetButton5.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // SpecialUnitParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "SpecialUnitParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_SPECIALUNIT_NODATATIMEOUTNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
