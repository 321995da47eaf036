namespace Telleza.Reporting.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;
    using System.Globalization;
    using Telleza.Common;
    using RevGeocodingSource = Telleza.Common.RevGeocodingSource;

    /// <summary>
    /// Stovėjimo geozonose ataskaitos parametrų forma.
    /// </summary>
    public class GeozoneStopParameters : ReportParametersBase
    {
        #region Konstantos

        /// <summary>
        /// Filtras pagal parametro pavadinimą.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";

        /// <summary>
        /// Parametro pavadinimo šablonas.
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";

        #endregion
        /// <summary>
        /// Mygtukai, žymintys parametro reikšmės atstatymą į nustatytąją pagal nutylėjimą.
        /// </summary>
        protected List<Button> resetButtons;

        /// <summary>
        /// Parametro pavadinimo prefiksas.
        /// </summary>
        private string paramNamePrefix;

        #region Komponentų kintamieji
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button resetButton1;
        private System.Windows.Forms.ComboBox RP_TRIPSTOP_RGEODATASOURCEComboBox;
        private System.Windows.Forms.Label geodatasoureLabel;
        private System.Windows.Forms.Label showDoorsLabel;
        private System.Windows.Forms.Button resetButton2;
        private System.Windows.Forms.CheckBox RP_ESIG_SHOWDOORScheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox USEMINSTOPTIMECheckBox;
        private System.Windows.Forms.CheckBox USEMAXSTOPTIMECheckBox;
        private System.Windows.Forms.Button resetButton3;
        private System.Windows.Forms.Button resetButton4;
        private System.Windows.Forms.Label minTimeMinuteLabel;
        private System.Windows.Forms.Label maxTimeMinuteLabel;
        private System.Windows.Forms.NumericUpDown MINIMUMSTOPTIMEMINUTESNumericUpDown;
        private System.Windows.Forms.NumericUpDown MAXIMUMSTOPTIMEMINUTESNumericUpDown;
        private System.Windows.Forms.Label maxTimeHourLabel;
        private System.Windows.Forms.Label minTimeHourLabel;
        private System.Windows.Forms.Label maxStopLabel;
        private System.Windows.Forms.Label minStopLabel;
        private System.Windows.Forms.NumericUpDown MAXIMUMSTOPTIMEHOURSNumericUpDown;
        private System.Windows.Forms.NumericUpDown MINIMUMSTOPTIMEHOURSNumericUpDown;
        private System.Windows.Forms.GroupBox stopSettingsGroupBox;
        #endregion

        #region Konstruktoriai

        /// <summary>
        /// Konstruktorius.
        /// </summary>
        public GeozoneStopParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktorius, nustatantis parametrų pavadinimų prefiksą, pagal kurį
        /// kreipiamasi į parametrų duomenis.
        /// </summary>
        /// <param name="paramNamePrefix">Parametro pavadinimo prefiksas pvz.: "RP_TRIPSTOP_R";</param>
        public GeozoneStopParameters(string paramNamePrefix)
            : this()
        {
            this.paramNamePrefix = paramNamePrefix;
            ResetButtonVisible = false;

            // Formos įvykių susiejimas.
            this.Load += new EventHandler(TripStopParameters_Load);

            RP_TRIPSTOP_RGEODATASOURCEComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            USEMINSTOPTIMECheckBox.CheckedChanged += new EventHandler(ControlCheckedChanged);
            USEMAXSTOPTIMECheckBox.CheckedChanged += new EventHandler(ControlCheckedChanged);
            MINIMUMSTOPTIMEHOURSNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
            MAXIMUMSTOPTIMEHOURSNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
            MINIMUMSTOPTIMEMINUTESNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);

            // Parametrų gražinimo į kataloginę reikšmę mygtukai.
            resetButtons = new List<Button>();
            resetButtons.Add(resetButton1);
            resetButtons.Add(resetButton2);
            resetButtons.Add(resetButton3);
            resetButtons.Add(resetButton4);
        }

        #endregion

        #region Protected metodai

        /// <summary>
        /// Perkrauna parametrus ir įvykdo reikiamus veiksmus.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();

            checkEnabledResetButtons();
        }

        /// <summary>
        /// Į duomenų šaltinį įrašo laukelio reikšmę.
        /// </summary>
        /// <param name="control">Kontrolė</param>
        /// <param name="propertyName">Duomenų šaltinio pavadinimas</param>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null
                && control.DataBindings[propertyName] != null
                && control.DataBindings[propertyName].DataSource != null
                && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // Jeigu nėra eilutės, kuri atitintų kontrolėje nusakytą parametro pavadinimą, į duomenų šaltinį nieko nerašoma.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                // Atnaujina priskirtus duomenis
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Gauna parametro filtro stringą pagal parametro prefiksą ir žymę.
        /// </summary>
        /// <param name="paramNamePrefix">Parametro prefiksas.</param>
        /// <param name="tag">Žymė, nusakanti parametro pavadinimo galūnę.</param>
        /// <returns>Filtro stringas</returns>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null
                && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Jeigu forma kraunama ne projektavimui, pririšami duomenys.
        /// </summary>
        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                addControlDataBindings();
            }
        }

        /// <summary>
        /// Laukelio pasirinktos reikšmės pasikeitimo įvykio apdorojimas.
        /// Į duomenų šaltinį įrašoma laukelio reikšmė.
        /// </summary>
        /// <param name="sender">Reikšmės keitimo iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        /// <summary>
        /// Laukelio reikšmės pasikeitimo įvykio apdorojimas.
        /// Į duomenų šaltinį įrašoma laukelio reikšmė.
        /// </summary>
        /// <param name="sender">Reikšmės keitimo iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Laukelio suskliausto(užskliausto) būvio pasikeitimo įvykio apdorojimas.
        /// Į duomenų šaltinį įrašoma laukelio reikšmė.
        /// </summary>
        /// <param name="sender">Įvykio iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void ControlCheckedChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Checked");
        }

        /// <summary>
        /// Paspaudus žymimąjį laukelį, į duomenų šaltinį įrašoma jo reikšmė.
        /// </summary>
        /// <param name="sender">Įvykio iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as System.Windows.Forms.Control, "Checked");
        }

        /// <summary>
        /// Resetina konkretų ataskaitos parametrą į nustatytąją pagal nutylėjimą.
        /// </summary>
        /// <param name="sender">Įvykio iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                string[] tags = ((string)control.Tag).Split('|');
                foreach (object tag in tags)
                {
                    // Randa parametrą atstatymui į kataloginę reikšmę.
                    DataRow[] adree = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, tag));
                    if (adree.Length > 0)
                    {
                        try
                        {
                            // Reset'inant parametrą, reset'o mygtukai yra išjungiami.
                            enableResetButtons(false);
                            Reset(adree[0]);
                        }
                        finally
                        {
                            // Reset'as atliktas, atstatomi resetų mygtukai į reikiamą būseną.
                            checkEnabledResetButtons();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Kontroliuoja decimal parametro pririšimo prie duomenų reikšmę.
        /// </summary>
        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalVerge;
            if (e.DesiredType == typeof(decimal)
                && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimalVerge))
            {
                e.Value = decimalVerge;
            }
        }

        /// <summary>
        /// Kontroliuoja decimal parametro pririšimą prie duomenų šaltinio.
        /// </summary>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string)
                && e.Value is decimal)
            {
                e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Kontroliuoja boolean reikšmės rodymą.
        /// </summary>
        private void bool_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string)
                && e.Value is bool)
            {
                e.Value = ((bool)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Kontroliuoja boolean parametro pririšimą prie duomenų.
        /// </summary>
        private void bool_Format(object sender, ConvertEventArgs e)
        {
            bool boolVerge;
            if (e.DesiredType == typeof(bool)
                && bool.TryParse(e.Value.ToString(), out boolVerge))
            {
                e.Value = boolVerge;
            }

        }

        /// <summary>
        /// Pasikeitus stovėjimo laiko filtro žymėjimui, atnaujinamas laukelių aktyvumas.
        /// </summary>
        /// <param name="sender">Įvykio iniciatorius</param>
        /// <param name="e">Parametrai</param>
        private void USEMINSTOPTIMECheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckStopTimeFilter();
        }
        #endregion

        #region Private metodai
        /// <summary>
        /// Sukuria atvirkštinio geokodavimo šaltinių sąrašą, pririša prie jo sąrašo laukelį
        /// ir pririša kitus duomenis prie kontrolių.
        /// </summary>
        private void addControlDataBindings()
        {
            DataView dataView;
            Binding controlDataBinding;
            List<KeyValuePair<string, string>> source = new List<KeyValuePair<string, string>>();

            Type type;
            System.Reflection.FieldInfo info;
            foreach (object item in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                type = typeof(RevGeocodingSource);
                info = type.GetField(item.ToString());
                object[] attributes = info.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);

                // Jeigu šaltinis nesusietas su papildoma funkcija, jis pridedamas į sąrašą.
                if (attributes == null
                    || attributes.Length == 0)
                {
                    source.Add(new KeyValuePair<string, string>(((int)item).ToString(), Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)item))));
                    continue;
                }

                // Jeigu šaltinis susietas su papildomomis funkcijomis, tikriname, ar vartotojas turi atitinkamas teises, jei turi
                // tai šaltinis pridedamas į sąrašą.
                bool hasFeature = true;
                foreach (object attribute in attributes)
                {
                    AssociatedExtraFeatureAttribute extraFeatureAttribute = (AssociatedExtraFeatureAttribute)attribute;
                    hasFeature &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), extraFeatureAttribute.ExtraFeature);
                }
                if (hasFeature)
                {
                    source.Add(new KeyValuePair<string, string>(((int)item).ToString(), Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)item))));
                }
            }

            RP_TRIPSTOP_RGEODATASOURCEComboBox.DisplayMember = "Value";
            RP_TRIPSTOP_RGEODATASOURCEComboBox.ValueMember = "Key";
            RP_TRIPSTOP_RGEODATASOURCEComboBox.DataSource = source;

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "RGEODATASOURCE"));
            RP_TRIPSTOP_RGEODATASOURCEComboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (dataView.Count == 0)
            {
                RP_TRIPSTOP_RGEODATASOURCEComboBox.Enabled = false;
            }
            else
            {
                RP_TRIPSTOP_RGEODATASOURCEComboBox.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SHOWDOORS"));
            controlDataBinding = new Binding("Checked", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(bool_Parse);
            controlDataBinding.Format += new ConvertEventHandler(bool_Format);
            RP_ESIG_SHOWDOORScheckBox.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                RP_ESIG_SHOWDOORScheckBox.Enabled = false;
            }
            else
            {
                RP_ESIG_SHOWDOORScheckBox.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "USEMINSTOPTIME"));
            controlDataBinding = new Binding("Checked", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(bool_Parse);
            controlDataBinding.Format += new ConvertEventHandler(bool_Format);
            USEMINSTOPTIMECheckBox.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                USEMINSTOPTIMECheckBox.Enabled = false;
            }
            else
            {
                USEMINSTOPTIMECheckBox.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMUMSTOPTIMEHOURS"));
            controlDataBinding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(decimal_Parse);
            controlDataBinding.Format += new ConvertEventHandler(decimal_Format);
            MINIMUMSTOPTIMEHOURSNumericUpDown.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = false;
            }
            else
            {
                MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = true;
            }
            
            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMUMSTOPTIMEMINUTES"));
            controlDataBinding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(decimal_Parse);
            controlDataBinding.Format += new ConvertEventHandler(decimal_Format);
            MINIMUMSTOPTIMEMINUTESNumericUpDown.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = false;
            }
            else
            {
                MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "USEMAXSTOPTIME"));
            controlDataBinding = new Binding("Checked", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(bool_Parse);
            controlDataBinding.Format += new ConvertEventHandler(bool_Format);
            USEMAXSTOPTIMECheckBox.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                USEMAXSTOPTIMECheckBox.Enabled = false;
            }
            else
            {
                USEMAXSTOPTIMECheckBox.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MAXIMUMSTOPTIMEHOURS"));
            controlDataBinding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(decimal_Parse);
            controlDataBinding.Format += new ConvertEventHandler(decimal_Format);
            MAXIMUMSTOPTIMEHOURSNumericUpDown.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = false;
            }
            else
            {
                MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = true;
            }

            // Papildymai komponenčių pririšimai
            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MAXIMUMSTOPTIMEMINUTES"));
            controlDataBinding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            controlDataBinding.Parse += new ConvertEventHandler(decimal_Parse);
            controlDataBinding.Format += new ConvertEventHandler(decimal_Format);
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.DataBindings.Add(controlDataBinding);
            if (dataView.Count == 0)
            {
                MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = false;
            }
            else
            {
                MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = true;
            }

            CheckStopTimeFilter();
        }

        /// <summary>
        /// Atstato parametrų reset'inimo mygtukų būvį.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            foreach (Button btn in resetButtons)
            {
                string[] tags = ((string)btn.Tag).Split('|');
                foreach (object tag in tags)
                {
                    DataRow[] resetRow = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, tag));
                    if (resetRow.Length > 0)
                    {
                        if (resetRow[0]["ClientId"] != DBNull.Value
                            || resetRow[0]["LoginId"] != DBNull.Value)
                        {
                            btn.Enabled = true;
                            break;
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
        }

        /// <summary>
        /// Aktyvuoja/deav. parametrų <see cref="resetButtons"/> būvį.
        /// </summary>
        private void enableResetButtons(bool enable)
        {
            foreach (Button btn in resetButtons)
            {
                btn.Enabled = enable;
            }
        }

        private void CheckStopTimeFilter()
        {
            bool minStopOn = USEMINSTOPTIMECheckBox.Checked;
            bool maxStopOn = USEMAXSTOPTIMECheckBox.Checked;

            MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = minStopOn;
            MINIMUMSTOPTIMEHOURSNumericUpDown.Enabled = minStopOn;
            MINIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = minStopOn;

            MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = maxStopOn;
            MAXIMUMSTOPTIMEHOURSNumericUpDown.Enabled = maxStopOn;
            MAXIMUMSTOPTIMEMINUTESNumericUpDown.Enabled = maxStopOn;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeozoneStopParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.showDoorsLabel = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox = new System.Windows.Forms.ComboBox();
            this.geodatasoureLabel = new System.Windows.Forms.Label();
            this.resetButton2 = new System.Windows.Forms.Button();
            this.RP_ESIG_SHOWDOORScheckBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton3 = new System.Windows.Forms.Button();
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
            this.stopSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEMINUTESNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEHOURSNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEHOURSNumericUpDown)).BeginInit();
            this.stopSettingsGroupBox.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.showDoorsLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_RGEODATASOURCEComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.geodatasoureLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_ESIG_SHOWDOORScheckBox, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // showDoorsLabel
            // 
            resources.ApplyResources(this.showDoorsLabel, "showDoorsLabel");
            this.showDoorsLabel.Name = "showDoorsLabel";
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
            // RP_TRIPSTOP_RGEODATASOURCEComboBox
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_RGEODATASOURCEComboBox, "RP_TRIPSTOP_RGEODATASOURCEComboBox");
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.FormattingEnabled = true;
            this.RP_TRIPSTOP_RGEODATASOURCEComboBox.Name = "RP_TRIPSTOP_RGEODATASOURCEComboBox";
            // 
            // geodatasoureLabel
            // 
            resources.ApplyResources(this.geodatasoureLabel, "geodatasoureLabel");
            this.geodatasoureLabel.Name = "geodatasoureLabel";
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "SHOWDOORS";
            this.resetButton2.UseVisualStyleBackColor = true;
            this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_ESIG_SHOWDOORScheckBox
            // 
            resources.ApplyResources(this.RP_ESIG_SHOWDOORScheckBox, "RP_ESIG_SHOWDOORScheckBox");
            this.RP_ESIG_SHOWDOORScheckBox.Name = "RP_ESIG_SHOWDOORScheckBox";
            this.RP_ESIG_SHOWDOORScheckBox.UseVisualStyleBackColor = true;
            this.RP_ESIG_SHOWDOORScheckBox.Click += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.resetButton3, 6, 0);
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
            // resetButton3
            // 
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = "USEMINSTOPTIME|MINIMUMSTOPTIMEHOURS|MINIMUMSTOPTIMEMINUTES";
            this.resetButton3.UseVisualStyleBackColor = true;
            this.resetButton3.Click += new System.EventHandler(this.resetButton_Click);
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
            // stopSettingsGroupBox
            // 
            resources.ApplyResources(this.stopSettingsGroupBox, "stopSettingsGroupBox");
            this.stopSettingsGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.stopSettingsGroupBox.Name = "stopSettingsGroupBox";
            this.stopSettingsGroupBox.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.stopSettingsGroupBox);
            this.Name = "GeozoneStopParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.stopSettingsGroupBox, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEMINUTESNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEMINUTESNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAXIMUMSTOPTIMEHOURSNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MINIMUMSTOPTIMEHOURSNumericUpDown)).EndInit();
            this.stopSettingsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }


    }
}
