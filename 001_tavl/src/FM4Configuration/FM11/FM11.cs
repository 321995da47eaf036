/*
 * Two configuration panels edit device-profile parameters. OperatorsListPanel treats the
 * OperatorCode parameter as a list of operator codes: slot 0 is the home operator, chosen in a
 * lookup, and the remaining entries are edited in a MobileOperatorsForm dialog. PushData fills the
 * lookup from the MOBILEOPERATOR table. SetDataBindings copies slot 0 into a one-row table bound
 * to the lookup, and PullData writes that row back into slot 0. GprsPanel ties seven GPRS controls
 * to parameters through a ConfigurationSection, and enables six of them only while the activation
 * lookup holds 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;

namespace tavl.FM4Configuration.FM11
{
    /// <summary>
    /// Keeps the home-operator choice in a local row instead of binding the lookup straight to the
    /// parameter, so a save can replace only slot 0 and keep the roaming entries.
    /// </summary>
    public class OperatorsListPanel : ConfigurationPanel
    {
        private const string HomeOperatorCode = "HomeOperatorCode";

        /// <summary>
        /// Has one row with one string column. That row holds DBNull when no operator list is
        /// stored, and PullData reads that as "nothing picked".
        /// </summary>
        private readonly DataTable _t;
        /// <summary>
        /// Stays null until SetDataBindings runs. PullData treats null as nothing to save.
        /// </summary>
        private BindingSource _bindingSource;
        private readonly ParameterIdFetcher _idFetcher;

        private IContainer components;
        private SimpleButton roamingOperatorListButton;
        private Label label2;
        private LookUpEdit homeOperatorComboBox;
        private TableLayoutPanel tableLayoutPanel1;

        public OperatorsListPanel(Fm11Modification modification)
        {
            InitializeComponent();
            _idFetcher = new ParameterIdFetcher(modification);
            _t = new DataTable { Locale = CultureInfo.InvariantCulture };
            _t.Columns.Add(HomeOperatorCode, typeof(string));
        }

        /// <summary>
        /// Merges the lookup's choice into the stored list. It rewrites the list only when a list
        /// already exists or an operator was picked.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            if (_table == null || (_table != null && _table.Rows.Count == 0) ||
                _bindingSource == null)
            {
                return;
            }

            // Commits any pending lookup edit into the row before column 0 is read.
            _bindingSource.EndEdit();

            var mobileOpListValue = GetCurrentStatusParameterValue(_idFetcher.GetId(Parameter.OperatorCode), ConfigurationParameterCategory.BaseValue) as string;
            // With no stored operator list the parameter stays unset unless a home operator was
            // picked; that one then starts the list.
            if (mobileOpListValue == null && _t.Rows[0][HomeOperatorCode] is DBNull)
                return;
            // A missing list is parsed as an empty string, so the code below takes the add branch.
            var mobileOpList = MobileOperatorsForm.ExtractMobileOpList(mobileOpListValue ?? "");

            // An empty list gets the home code appended. Otherwise only index 0 is replaced:
            // stored [A,B,C] with D picked becomes [D,B,C].
            if (mobileOpList.Count == 0)
                mobileOpList.Add(Convert.ToString(_t.Rows[0][HomeOperatorCode]));
            else
                mobileOpList[0] = Convert.ToString(_t.Rows[0][HomeOperatorCode]);

            mobileOpListValue = MobileOperatorsForm.CompactMobileOpList(mobileOpList);
            SetCurrentStatusParameterValue(_idFetcher.GetId(Parameter.OperatorCode), mobileOpListValue, ConfigurationParameterCategory.BaseValue);
        }

        /// <summary>
        /// Fills the lookup from the operator table when the data set has one. Without that table,
        /// both operator controls are disabled. The base class runs last, after the lookup has its
        /// data source.
        /// </summary>
        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {

            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                var mobOps = new List<KeyValuePair<string, string>>();

                foreach (DataRow dr in dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows)
                {
                    // Each entry is keyed by the operator code, which becomes the lookup's
                    // EditValue. Its display text is built as "Name (Comment) - Code".
                    var kvp = new KeyValuePair<string, string>(Convert.ToString(dr["Code"]), (string)dr["Name"] + " (" + dr["Comment"] + ") - " + Convert.ToString(dr["Code"]));
                    mobOps.Add(kvp);
                }
                // Sorts by display text in the current culture, so the list order follows the
                // visible labels.
                mobOps.Sort((KeyValuePair<string, string> first, KeyValuePair<string, string> secodn) => StringComparer.CurrentCulture.Compare(first.Value, secodn.Value));
                // The "0"/None entry is inserted after sorting so it stays first whatever the
                // names are.
                mobOps.Insert(0, new KeyValuePair<string, string>("0", Properties.Resources.ConfigurationStatus_None));

                homeOperatorComboBox.Properties.ValueMember = "Key";
                homeOperatorComboBox.Properties.DisplayMember = "Value";
                homeOperatorComboBox.Properties.DataSource = mobOps;
                homeOperatorComboBox.Properties.ShowHeader = false;
            }
            else
            {
                homeOperatorComboBox.Properties.Enabled = false;
                roamingOperatorListButton.Enabled = false;
            }
            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        /// <summary>
        /// Rebuilds the single row from the stored list each time it runs. The roaming button is
        /// enabled only when a stored value exists.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            _t.Clear();
            var dr = _t.NewRow();

            var mobileOpListValue = GetCurrentStatusParameterValue(_idFetcher.GetId(Parameter.OperatorCode), ConfigurationParameterCategory.BaseValue) as string;
            if (mobileOpListValue != null)
            {
                var mobileOpList = MobileOperatorsForm.ExtractMobileOpList(mobileOpListValue);
                // A stored but empty list shows as an empty string rather than DBNull.
                dr[HomeOperatorCode] = mobileOpList.Count > 0 ? mobileOpList[0] : "";
                roamingOperatorListButton.Enabled = true;
            }
            else
            {
                roamingOperatorListButton.Enabled = false;
            }

            _t.Rows.Add(dr);
            _bindingSource = new BindingSource(_t, String.Empty);

            // Home operator.
            homeOperatorComboBox.DataBindings.Clear();
            // EditValue is bound with OnPropertyChanged, so each lookup change reaches the row at
            // once. The bindings are cleared just above because a repeat call would otherwise add
            // a second binding for the same property.
            homeOperatorComboBox.DataBindings.Add(
                    "EditValue", _bindingSource, HomeOperatorCode, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Opens the roaming-operator dialog on every entry except slot 0, then puts slot 0 back in
        /// front. For example, stored [A,B,C] sends [B,C] to the dialog; if it returns [D], the
        /// result stored is [A,D].
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var mobileOpListValue = (string)GetCurrentStatusParameterValue(_idFetcher.GetId(Parameter.OperatorCode), ConfigurationParameterCategory.BaseValue);
            var mobileOpList = MobileOperatorsForm.ExtractMobileOpList(mobileOpListValue);
            string firstMobOp = "";
            // With an empty list the home slot is kept as an empty string, so index 0 stays
            // reserved on re-insert.
            if (mobileOpList.Count > 0)
            {
                firstMobOp = mobileOpList[0];
                mobileOpList.RemoveAt(0);
            }
            var mobileOpList2 = MobileOperatorsForm.CompactMobileOpList(mobileOpList);

            using (var dialog = new MobileOperatorsForm(49))
            {
                // The dialog gets the current profile id, the profile-to-operator table, the
                // operator table and the compacted roaming codes.
                dialog.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], mobileOpList2);
                dialog.ShowDialog(this);
                // On any result other than OK, the stored parameter is left untouched.
                if(dialog.DialogResult == DialogResult.OK)
                {
                    mobileOpList2 = dialog.MobileOpCodes;
                    mobileOpList = MobileOperatorsForm.ExtractMobileOpList(mobileOpList2);
                    mobileOpList.Insert(0, firstMobOp);

                    mobileOpListValue = MobileOperatorsForm.CompactMobileOpList(mobileOpList);
                    SetCurrentStatusParameterValue(_idFetcher.GetId(Parameter.OperatorCode), mobileOpListValue, ConfigurationParameterCategory.BaseValue);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources: the label and lookup sit in row 0, the roaming button
        /// below the lookup. The button's Click is wired to button1_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OperatorsListPanel));
            this.label2 = new Label();
            this.roamingOperatorListButton = new SimpleButton();
            this.homeOperatorComboBox = new LookUpEdit();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.homeOperatorComboBox.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            //
            // topLabel
            //
            this.topLabel.Appearance.Font = ((Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // roamingOperatorListButton
            //
            resources.ApplyResources(this.roamingOperatorListButton, "roamingOperatorListButton");
            this.roamingOperatorListButton.Name = "roamingOperatorListButton";
            this.roamingOperatorListButton.Click += new EventHandler(this.button1_Click);
            //
            // homeOperatorComboBox
            //
            resources.ApplyResources(this.homeOperatorComboBox, "homeOperatorComboBox");
            this.homeOperatorComboBox.Name = "homeOperatorComboBox";
            this.homeOperatorComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("homeOperatorComboBox.Properties.Buttons"))))});
            this.homeOperatorComboBox.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("homeOperatorComboBox.Properties.Columns"), resources.GetString("homeOperatorComboBox.Properties.Columns1"))});
            this.homeOperatorComboBox.Properties.PopupFormMinSize = new Size(177, 0);
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.roamingOperatorListButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.homeOperatorComboBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // OperatorsListPanel
            //
            resources.ApplyResources(this, "$this");
            this.Name = "OperatorsListPanel";
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)(this.homeOperatorComboBox.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Each GPRS setting maps to one parameter id from the modification's fetcher, all in the
    /// BaseValue category.
    /// </summary>
    public class GprsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Key 1 is the only value CheckGprsEnabled treats as active.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GprsActivationContext =
        {
            KeyValuePair.Create(0, Properties.Resources.Disable),
            KeyValuePair.Create(1, Properties.Resources.Enable)
        };

        private static readonly KeyValuePair<int, string>[] Protocol =
        {
            KeyValuePair.Create(0, "TCP"),
            KeyValuePair.Create(1, "UDP")
        };

        private readonly ParameterIdFetcher _idFetcher;
        /// <summary>
        /// Holds the controls whose Enabled state follows the activation lookup; the lookup itself
        /// is not among them.
        /// </summary>
        private readonly List<Control> _gprsContextActivationDependentControls;

        private IContainer components;
        private TextEdit userNameTextBox;
        private Label userNameLabel;
        private TextEdit apnTextBox;
        private Label apnLabel;
        private Label ipLabel;
        private TextEdit passwordTextBox;
        private Label passwordLabel;
        private Label portLabel;
        private TextEdit ipAddressControl;
        private Label label2;
        private Label label3;
        private LookUpEdit gprsContextActivationComboBox;
        private LookUpEdit protocolComboBox;
        private SpinEdit portNumericUpDown;
        private TableLayoutPanel tableLayoutPanel1;

        public GprsPanel(Fm11Modification modification)
        {
            InitializeComponent();

            _idFetcher = new ParameterIdFetcher(modification);

            // Built after InitializeComponent because that is where these controls are created.
            _gprsContextActivationDependentControls = new List<Control>
            {
                protocolComboBox,
                apnTextBox,
                userNameTextBox,
                passwordTextBox,
                ipAddressControl,
                portNumericUpDown
            };

            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            gprsContextActivationComboBox.Initialize(GprsActivationContext);
            protocolComboBox.Initialize(Protocol);
        }

        private void SetConfigurationSection()
        {
            // The four text editors bind their Text property as string. The lookups and the port
            // editor use the helper's defaults.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                gprsContextActivationComboBox.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsEnable),
                    "GprsContextActivation",
                    ConfigurationParameterCategory.BaseValue),

                apnTextBox.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsApn),
                    "APN",
                    ConfigurationParameterCategory.BaseValue,
                    typeof(string),
                    "Text"),

                userNameTextBox.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsUser),
                    "APNUserName",
                    ConfigurationParameterCategory.BaseValue,
                    typeof(string),
                    "Text"),

                passwordTextBox.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsPassword),
                    "APNPassword",
                    ConfigurationParameterCategory.BaseValue,
                    typeof(string),
                    "Text"),

                ipAddressControl.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsDomain),
                    "Domain",
                    ConfigurationParameterCategory.BaseValue,
                    typeof(string),
                    "Text"),

                portNumericUpDown.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsPort),
                    "Port", ConfigurationParameterCategory.BaseValue),

                protocolComboBox.CreateParameterObject(
                    _idFetcher.GetId(Parameter.GprsProtocol),
                    "Protocol",
                    ConfigurationParameterCategory.BaseValue)
            }, false);
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null EditValue, so an empty lookup disables the
        /// dependent controls just as 0 does.
        /// </summary>
        private void CheckGprsEnabled()
        {
            bool enabled = Convert.ToInt32(gprsContextActivationComboBox.EditValue) == 1;
            _gprsContextActivationDependentControls.ForEach(c => c.Enabled = enabled);
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            CheckGprsEnabled();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the activation lookup's EditValueChanged to CheckGprsEnabled through
        /// lookUpEdit1_EditValueChanged. It also limits the port editor to whole numbers up to
        /// 65535 and places labels in column 0 and editors in column 1, rows 0 to 6.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GprsPanel));
            this.apnLabel = new Label();
            this.apnTextBox = new TextEdit();
            this.userNameLabel = new Label();
            this.userNameTextBox = new TextEdit();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextEdit();
            this.ipLabel = new Label();
            this.ipAddressControl = new TextEdit();
            this.portLabel = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.gprsContextActivationComboBox = new LookUpEdit();
            this.protocolComboBox = new LookUpEdit();
            this.portNumericUpDown = new SpinEdit();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.apnTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.userNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.ipAddressControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.gprsContextActivationComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.protocolComboBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.portNumericUpDown.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            //
            // topLabel
            //
            this.topLabel.Appearance.Font = ((Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            //
            // apnLabel
            //
            resources.ApplyResources(this.apnLabel, "apnLabel");
            this.apnLabel.Name = "apnLabel";
            //
            // apnTextBox
            //
            resources.ApplyResources(this.apnTextBox, "apnTextBox");
            this.apnTextBox.Name = "apnTextBox";
            //
            // userNameLabel
            //
            resources.ApplyResources(this.userNameLabel, "userNameLabel");
            this.userNameLabel.Name = "userNameLabel";
            //
            // userNameTextBox
            //
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            //
            // passwordLabel
            //
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            //
            // passwordTextBox
            //
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            //
            // ipLabel
            //
            resources.ApplyResources(this.ipLabel, "ipLabel");
            this.ipLabel.Name = "ipLabel";
            //
            // ipAddressControl
            //
            resources.ApplyResources(this.ipAddressControl, "ipAddressControl");
            this.ipAddressControl.MinimumSize = new Size(136, 20);
            this.ipAddressControl.Name = "ipAddressControl";
            //
            // portLabel
            //
            resources.ApplyResources(this.portLabel, "portLabel");
            this.portLabel.Name = "portLabel";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // gprsContextActivationComboBox
            //
            resources.ApplyResources(this.gprsContextActivationComboBox, "gprsContextActivationComboBox");
            this.gprsContextActivationComboBox.Name = "gprsContextActivationComboBox";
            this.gprsContextActivationComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("gprsContextActivationComboBox.Properties.Buttons"))))});
            this.gprsContextActivationComboBox.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("gprsContextActivationComboBox.Properties.Columns"), resources.GetString("gprsContextActivationComboBox.Properties.Columns1"))});
            this.gprsContextActivationComboBox.Properties.PopupFormMinSize = new Size(136, 0);
            this.gprsContextActivationComboBox.EditValueChanged += new EventHandler(this.lookUpEdit1_EditValueChanged);
            //
            // protocolComboBox
            //
            resources.ApplyResources(this.protocolComboBox, "protocolComboBox");
            this.protocolComboBox.Name = "protocolComboBox";
            this.protocolComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("protocolComboBox.Properties.Buttons"))))});
            this.protocolComboBox.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString("protocolComboBox.Properties.Columns"), resources.GetString("protocolComboBox.Properties.Columns1"))});
            this.protocolComboBox.Properties.PopupFormMinSize = new Size(136, 0);
            //
            // portNumericUpDown
            //
            resources.ApplyResources(this.portNumericUpDown, "portNumericUpDown");
            this.portNumericUpDown.Name = "portNumericUpDown";
            this.portNumericUpDown.Properties.Appearance.Options.UseTextOptions = true;
            this.portNumericUpDown.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.portNumericUpDown.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.portNumericUpDown.Properties.IsFloatValue = false;
            this.portNumericUpDown.Properties.Mask.EditMask = resources.GetString("portNumericUpDown.Properties.Mask.EditMask");
            this.portNumericUpDown.Properties.MaxValue = new decimal(new int[] {
                65535,
                0,
                0,
                0});
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gprsContextActivationComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.portLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.portNumericUpDown, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ipLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressControl, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.protocolComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.apnTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.apnLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.userNameTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.userNameLabel, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // GprsPanel
            //
            resources.ApplyResources(this, "$this");
            this.Name = "GprsPanel";
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)(this.apnTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.userNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.ipAddressControl.Properties)).EndInit();
            ((ISupportInitialize)(this.gprsContextActivationComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.protocolComboBox.Properties)).EndInit();
            ((ISupportInitialize)(this.portNumericUpDown.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
