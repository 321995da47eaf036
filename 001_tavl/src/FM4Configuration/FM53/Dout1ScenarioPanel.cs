/*
 * Binds a set of numbered device parameters to editors and toggles which settings group is shown
 * for a chosen usage scenario. The constructor builds the controls, sets their ranges and then
 * registers the bindings in a ConfigurationSection. The bindings point at six integer spin editors
 * kept in tempGroupBox. Each of these is mirrored by a display editor inside ecoDrivingGroupBox
 * that shows one tenth of its value, with change handlers copying in both directions.
 * GetUsedByteCount reports a size that depends on which of the two features is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using tavl.Properties;
using Convert = System.Convert;

namespace tavl.FM4Configuration.FM53
{
    public class Dout1ScenarioPanel : ConfigurationPanel
    {
        /// <summary>
        /// Keys 1 and 2 are the cases OnUsageScenarioChanged switches on; any other value hides
        /// both groups.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] UsageScenario =
        {
            new KeyValuePair<int, string>(1, Resources.GreenDriving),
            new KeyValuePair<int, string>(2, Resources.OverSpeeding)
        };
        /// <summary>
        /// Any nonzero key enables the eco group and adds 4 to GetUsedByteCount, so keys 1 and 2
        /// behave alike within this panel.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] EcoDrivingEnabled =
        {
            new KeyValuePair<int, string>(0, Resources.Disabled),
            new KeyValuePair<int, string>(1, Resources.EcoDriving),
            new KeyValuePair<int, string>(2, Resources.GreenDriving)
        };
        /// <summary>
        /// Only key 1 enables the overspeeding group, and only a key above zero adds 2 bytes.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] OverSpeedingEnabled =
        {
            new KeyValuePair<int, string>(0, Resources.Disabled),
            new KeyValuePair<int, string>(1, Resources.Enabled)
        };

        private System.ComponentModel.IContainer components;
        private Label label12;
        /// <summary>
        /// This is one of the six bound editors that hold values in tenths. The user edits its
        /// tempMaxAccForceSpinEdit partner instead.
        /// </summary>
        private SpinEdit maxAccForceSpinEdit;

        private GroupBox overspeedingGroupBox;

        private Label label38;
        private Label label39;
        private GroupBox ecoDrivingGroupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label20;
        private Label label34;
        private Label label36;
        private Label label37;

        private SpinEdit maxAllowedSpeedSpinEdit;
        private SpinEdit cornDurationSpinEdit;
        private SpinEdit brakeDurationSpinEdit;
        private SpinEdit accDurationSpinEdit;
        private SpinEdit maxCornAngSpinEdit;
        private SpinEdit maxBrakForceSpinEdit;
        private LookUpEdit overSpeedingEnabledLookUpEdit;
        private LookUpEdit ecoDrivingEnabledLookUpEdit;
        private LookUpEdit usageScenarioLookUpEdit;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// This is one of six display editors, each showing its bound partner divided by 10. They
        /// are not in the configuration bindings, so they reach the device only through their
        /// partners.
        /// </summary>
        private SpinEdit tempMaxAccForceSpinEdit;
        private SpinEdit tempAccDurationSpinEdit;
        private SpinEdit tempMaxCornAngSpinEdit;
        private SpinEdit tempBrakeDurationSpinEdit;
        private SpinEdit tempMaxBrakForceSpinEdit;
        private SpinEdit tempCornDurationSpinEdit;
        /// <summary>
        /// Holds the six bound integer editors rather than the display ones.
        /// </summary>
        private GroupBox tempGroupBox;
        
        public Dout1ScenarioPanel()
        {
            // Controls must exist before the next two calls touch them, and ranges are set before
            // bindings are registered.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            // Stacks the overspeeding lookup and group on the eco spots, so OnUsageScenarioChanged
            // swaps which one shows in the same place.
            overSpeedingEnabledLookUpEdit.Location = ecoDrivingEnabledLookUpEdit.Location;
            overspeedingGroupBox.Location = ecoDrivingGroupBox.Location;

            // Seeds every display editor from its partner directly, so they match even if earlier
            // value changes did not reach the handlers. With the default of 22, 22 / 10 gives 2.2.
            tempMaxAccForceSpinEdit.Value = maxAccForceSpinEdit.Value/ (decimal)10.0;
            tempMaxBrakForceSpinEdit.Value = maxBrakForceSpinEdit.Value/ (decimal)10.0;
            tempMaxCornAngSpinEdit.Value = maxCornAngSpinEdit.Value/ (decimal)10.0;
                                         
            tempAccDurationSpinEdit.Value = accDurationSpinEdit.Value/(decimal)10.0;
            tempBrakeDurationSpinEdit.Value = brakeDurationSpinEdit.Value/ (decimal)10.0;
            tempCornDurationSpinEdit.Value = cornDurationSpinEdit.Value/ (decimal)10.0;
        }

        /// <summary>
        /// Does nothing, so the firmware flag has no effect on this panel.
        /// </summary>
        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        private void SetConfigurationSection()
        {
            // Each entry ties a parameter id to the control and the property read or written for
            // it. The integer-scaled editors are bound, so values go out in tenths; a displayed
            // force of 2.5 is sent as 25.
            ConfigurationSection = new ConfigurationSection(
                this,
                new List<ConfigurationParameterObject>
                {
                    new ConfigurationParameterObject
                    {
                        // The two lookups store the key of the chosen pair, typed as int.
                        Id = 910,
                        Name = "Eco Driving State",
                        Type = typeof (int),
                        Control = ecoDrivingEnabledLookUpEdit,
                        ControlPropertyName = "EditValue",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 922,
                        Name = "Oberspeeding State",
                        Type = typeof (int),
                        Control = overSpeedingEnabledLookUpEdit,
                        ControlPropertyName = "EditValue",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 912,
                        Name = "Max Acceleration Force",
                        Type = typeof (decimal),
                        Control = maxAccForceSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 913,
                        Name = "Max Braking Force",
                        Type = typeof (decimal),
                        Control = maxBrakForceSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 914,
                        Name = "Max Cornering Force",
                        Type = typeof (decimal),
                        Control = maxCornAngSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 918,
                        Name = "Acceleration Duration",
                        Type = typeof (decimal),
                        Control = accDurationSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 919,
                        Name = "Braking Duration",
                        Type = typeof (decimal),
                        Control = brakeDurationSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 920,
                        Name = "Cornering Duration",
                        Type = typeof (decimal),
                        Control = cornDurationSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    },
                    new ConfigurationParameterObject
                    {
                        Id = 911,
                        Name = "Max Allowed Speed",
                        Type = typeof (int),
                        Control = maxAllowedSpeedSpinEdit,
                        ControlPropertyName = "Value",
                        Category = Telleza.Common.ConfigurationParameterCategory.Fm5X_Storage
                    }
                },
                true);
        }

        /// <summary>
        /// The usage scenario lookup is not among the bound parameters, so its value is set here
        /// rather than loaded.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            // The inner assignment sets EditValue to 1 first. Its result, 1, is then converted and
            // passed to Initialize. The EditValueChanged handler wired in InitializeComponent can
            // therefore route this assignment through OnUsageScenarioChanged.
            usageScenarioLookUpEdit.Initialize(UsageScenario, Convert.ToInt16(usageScenarioLookUpEdit.EditValue = 1));
            ecoDrivingEnabledLookUpEdit.Initialize(EcoDrivingEnabled);
            overSpeedingEnabledLookUpEdit.Initialize(OverSpeedingEnabled);

            // Each stored editor's four arguments are ten times those of its display partner on
            // the matching line below, so the two ranges line up: 5..100 here and 0.5..10.0 there.
            maxAccForceSpinEdit.Numberize(5, 100, 1, 22);
            maxBrakForceSpinEdit.Numberize(5, 100, 1, 25);
            maxCornAngSpinEdit.Numberize(5, 100, 1, 21);

            accDurationSpinEdit.Numberize(1, 100, 1, 1);
            brakeDurationSpinEdit.Numberize(1, 100, 1, 1);
            cornDurationSpinEdit.Numberize(1, 100, 1, 1);

            // Has no display partner and no tenths scaling.
            maxAllowedSpeedSpinEdit.Numberize(0, 350, 1, 90);
            
            // The step of 0.1 times 10 gives whole numbers on the stored side, so display edits
            // land on the stored editor's unit step.
            tempMaxAccForceSpinEdit.Numberize(0.5M, 10.0M, 0.1M, 2.2M);
            tempMaxBrakForceSpinEdit.Numberize(0.5M, 10.0M, 0.1M, 2.5M);
            tempMaxCornAngSpinEdit.Numberize(0.5M, 10.0M, 0.1M, 2.1M);

            tempAccDurationSpinEdit.Numberize(0.1M, 10.0M, 0.1M, 0.1M);
            tempBrakeDurationSpinEdit.Numberize(0.1M, 10.0M, 0.1M, 0.1M);
            tempCornDurationSpinEdit.Numberize(0.1M, 10.0M, 0.1M, 0.1M);
        }

        /// <summary>
        /// Convert.ToInt32 turns a null EditValue into 0, which falls to the default branch.
        /// </summary>
        private void OnUsageScenarioChanged()
        {
            var usageScenario = Convert.ToInt32(usageScenarioLookUpEdit.EditValue);
            switch (usageScenario)
            {
                // Scenario 1 shows the eco lookup, its group and the stored editors' group, and
                // hides the overspeeding pair.
                case 1:
                    ecoDrivingGroupBox.Visible =
                        tempGroupBox.Visible =
                        ecoDrivingEnabledLookUpEdit.Visible = true;
                    overspeedingGroupBox.Visible = overSpeedingEnabledLookUpEdit.Visible = false;
                    break;
                // Scenario 2 is the reverse: overspeeding shown, all three eco-related controls
                // hidden.
                case 2:
                    overspeedingGroupBox.Visible =
                        overSpeedingEnabledLookUpEdit.Visible = true;
                    ecoDrivingGroupBox.Visible =
                        tempGroupBox.Visible =
                        ecoDrivingEnabledLookUpEdit.Visible = false;
                    break;
                // This branch hides both lookups and both groups but leaves tempGroupBox as it
                // was.
                default:
                    ecoDrivingGroupBox.Visible =
                        overspeedingGroupBox.Visible =
                            ecoDrivingEnabledLookUpEdit.Visible =
                                overSpeedingEnabledLookUpEdit.Visible = false;
                    break;
            }
        }

        private void usageScenarioLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            OnUsageScenarioChanged();
        }

        /// <summary>
        /// Registered on the overspeeding lookup's EditValueChanged in InitializeComponent despite
        /// its name.
        /// </summary>
        private void overSpeedingEnabledCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The group greys out for any value other than 1, including null, which converts to 0.
            overspeedingGroupBox.Enabled = Convert.ToInt16(overSpeedingEnabledLookUpEdit.EditValue) == 1;
            // GetUsedByteCount depends on this lookup, so the used-byte figure is refreshed on
            // every change.
            UpdateBytesUsed();
        }
        private void ecoDrivingEnabledLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Unlike overspeeding, both key 1 and key 2 enable this group.
            ecoDrivingGroupBox.Enabled = Convert.ToInt16(ecoDrivingEnabledLookUpEdit.EditValue) != 0;
            UpdateBytesUsed();
        }

        /// <summary>
        /// Handlers from here to the next blank line push a stored value into its display partner.
        /// A stored value of 25 becomes 2.5.
        /// </summary>
        private void maxAccForceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempMaxAccForceSpinEdit.Value =maxAccForceSpinEdit.Value /(decimal) 10.0;
        }
        private void maxBrakForceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempMaxBrakForceSpinEdit.Value = maxBrakForceSpinEdit.Value / (decimal)10.0;
        }
        private void maxCornAngSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempMaxCornAngSpinEdit.Value = maxCornAngSpinEdit.Value / (decimal)10.0;
        }
        private void accDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempAccDurationSpinEdit.Value = accDurationSpinEdit.Value / (decimal)10.0;
        }
        private void brakeDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempBrakeDurationSpinEdit.Value = brakeDurationSpinEdit.Value / (decimal)10.0;
        }
        private void cornDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            tempCornDurationSpinEdit.Value = cornDurationSpinEdit.Value / (decimal)10.0;
        }

        /// <summary>
        /// Handlers from here on push display edits back to the stored editor. Setting 2.2 writes
        /// 22, whose own handler writes 2.2 back, so the pair settles on the same value.
        /// </summary>
        private void tempMaxAccForceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            maxAccForceSpinEdit.Value = tempMaxAccForceSpinEdit.Value * (decimal) 10.0;
        }
        private void tempMaxBrakForceSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            maxBrakForceSpinEdit.Value = tempMaxBrakForceSpinEdit.Value * (decimal)10.0;
        }
        private void tempMaxCornAngSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            maxCornAngSpinEdit.Value = tempMaxCornAngSpinEdit.Value * (decimal)10.0;
        }

        /// <summary>
        /// The durations follow the same rule: a display value of 0.3 stores 3.
        /// </summary>
        private void tempAccDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            accDurationSpinEdit.Value = tempAccDurationSpinEdit.Value * (decimal)10.0;
        }
        private void tempBrakeDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            brakeDurationSpinEdit.Value = tempBrakeDurationSpinEdit.Value * (decimal)10.0;
        }
        private void tempCornDurationSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            cornDurationSpinEdit.Value = tempCornDurationSpinEdit.Value * (decimal)10.0;
        }

        /// <summary>
        /// Adds 4 when eco driving is enabled and 2 when overspeeding is. For example, eco key 2
        /// and overspeeding key 1 give 6, and both disabled gives 0. A null value converts to 0 and
        /// adds nothing.
        /// </summary>
        public override int GetUsedByteCount()
        {
            var result = 0;

            result += Convert.ToInt16(ecoDrivingEnabledLookUpEdit.EditValue) > 0 ? 4 : 0;
            result += Convert.ToInt16(overSpeedingEnabledLookUpEdit.EditValue) > 0 ? 2 : 0;

            return result;
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose, when one was created, and
        /// always passes the call to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dout1ScenarioPanel));
            this.usageScenarioLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.ecoDrivingGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tempAccDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tempBrakeDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.tempMaxCornAngSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tempMaxAccForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tempCornDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tempMaxBrakForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.maxCornAngSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxAccForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxBrakForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.accDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.brakeDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.cornDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.overspeedingGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label38 = new System.Windows.Forms.Label();
            this.maxAllowedSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.overSpeedingEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ecoDrivingEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tempGroupBox = new System.Windows.Forms.GroupBox();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).BeginInit();
            this.ecoDrivingGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tempAccDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempBrakeDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxCornAngSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxAccForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCornDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxBrakForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCornAngSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cornDurationSpinEdit.Properties)).BeginInit();
            this.overspeedingGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingEnabledLookUpEdit.Properties)).BeginInit();
            this.tempGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.overSpeedingEnabledLookUpEdit);
            this.panel.Controls.Add(this.ecoDrivingEnabledLookUpEdit);
            this.panel.Controls.Add(this.usageScenarioLookUpEdit);
            this.panel.Controls.Add(this.overspeedingGroupBox);
            this.panel.Controls.Add(this.ecoDrivingGroupBox);
            this.panel.Controls.Add(this.label12);
            this.panel.Controls.Add(this.tempGroupBox);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // usageScenarioLookUpEdit
            // 
            resources.ApplyResources(this.usageScenarioLookUpEdit, "usageScenarioLookUpEdit");
            this.usageScenarioLookUpEdit.Name = "usageScenarioLookUpEdit";
            this.usageScenarioLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("usageScenarioLookUpEdit.Properties.Buttons"))))});
            this.usageScenarioLookUpEdit.EditValueChanged += new System.EventHandler(this.usageScenarioLookUpEdit_EditValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // ecoDrivingGroupBox
            // 
            this.ecoDrivingGroupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.ecoDrivingGroupBox, "ecoDrivingGroupBox");
            this.ecoDrivingGroupBox.Name = "ecoDrivingGroupBox";
            this.ecoDrivingGroupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tempAccDurationSpinEdit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tempBrakeDurationSpinEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tempMaxCornAngSpinEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tempMaxAccForceSpinEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tempCornDurationSpinEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tempMaxBrakForceSpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label20, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label34, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label36, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label37, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tempAccDurationSpinEdit
            // 
            resources.ApplyResources(this.tempAccDurationSpinEdit, "tempAccDurationSpinEdit");
            this.tempAccDurationSpinEdit.Name = "tempAccDurationSpinEdit";
            this.tempAccDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempAccDurationSpinEdit.Properties.Buttons"))))});
            this.tempAccDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("tempAccDurationSpinEdit.Properties.Mask.EditMask");
            this.tempAccDurationSpinEdit.EditValueChanged += new System.EventHandler(this.tempAccDurationSpinEdit_EditValueChanged);
            // 
            // tempBrakeDurationSpinEdit
            // 
            resources.ApplyResources(this.tempBrakeDurationSpinEdit, "tempBrakeDurationSpinEdit");
            this.tempBrakeDurationSpinEdit.Name = "tempBrakeDurationSpinEdit";
            this.tempBrakeDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempBrakeDurationSpinEdit.Properties.Buttons"))))});
            this.tempBrakeDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("tempBrakeDurationSpinEdit.Properties.Mask.EditMask");
            this.tempBrakeDurationSpinEdit.EditValueChanged += new System.EventHandler(this.tempBrakeDurationSpinEdit_EditValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tempMaxCornAngSpinEdit
            // 
            resources.ApplyResources(this.tempMaxCornAngSpinEdit, "tempMaxCornAngSpinEdit");
            this.tempMaxCornAngSpinEdit.Name = "tempMaxCornAngSpinEdit";
            this.tempMaxCornAngSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempMaxCornAngSpinEdit.Properties.Buttons"))))});
            this.tempMaxCornAngSpinEdit.Properties.Mask.EditMask = resources.GetString("tempMaxCornAngSpinEdit.Properties.Mask.EditMask");
            this.tempMaxCornAngSpinEdit.EditValueChanged += new System.EventHandler(this.tempMaxCornAngSpinEdit_EditValueChanged);
            // 
            // tempMaxAccForceSpinEdit
            // 
            resources.ApplyResources(this.tempMaxAccForceSpinEdit, "tempMaxAccForceSpinEdit");
            this.tempMaxAccForceSpinEdit.Name = "tempMaxAccForceSpinEdit";
            this.tempMaxAccForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempMaxAccForceSpinEdit.Properties.Buttons"))))});
            this.tempMaxAccForceSpinEdit.Properties.Mask.EditMask = resources.GetString("tempMaxAccForceSpinEdit.Properties.Mask.EditMask");
            this.tempMaxAccForceSpinEdit.EditValueChanged += new System.EventHandler(this.tempMaxAccForceSpinEdit_EditValueChanged);
            // 
            // tempCornDurationSpinEdit
            // 
            resources.ApplyResources(this.tempCornDurationSpinEdit, "tempCornDurationSpinEdit");
            this.tempCornDurationSpinEdit.Name = "tempCornDurationSpinEdit";
            this.tempCornDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempCornDurationSpinEdit.Properties.Buttons"))))});
            this.tempCornDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("tempCornDurationSpinEdit.Properties.Mask.EditMask");
            this.tempCornDurationSpinEdit.EditValueChanged += new System.EventHandler(this.tempCornDurationSpinEdit_EditValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tempMaxBrakForceSpinEdit
            // 
            resources.ApplyResources(this.tempMaxBrakForceSpinEdit, "tempMaxBrakForceSpinEdit");
            this.tempMaxBrakForceSpinEdit.Name = "tempMaxBrakForceSpinEdit";
            this.tempMaxBrakForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tempMaxBrakForceSpinEdit.Properties.Buttons"))))});
            this.tempMaxBrakForceSpinEdit.Properties.Mask.EditMask = resources.GetString("tempMaxBrakForceSpinEdit.Properties.Mask.EditMask");
            this.tempMaxBrakForceSpinEdit.EditValueChanged += new System.EventHandler(this.tempMaxBrakForceSpinEdit_EditValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // maxCornAngSpinEdit
            // 
            resources.ApplyResources(this.maxCornAngSpinEdit, "maxCornAngSpinEdit");
            this.maxCornAngSpinEdit.Name = "maxCornAngSpinEdit";
            this.maxCornAngSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxCornAngSpinEdit.Properties.Buttons"))))});
            this.maxCornAngSpinEdit.Properties.Mask.EditMask = resources.GetString("maxCornAngSpinEdit.Properties.Mask.EditMask");
            this.maxCornAngSpinEdit.EditValueChanged += new System.EventHandler(this.maxCornAngSpinEdit_EditValueChanged);
            // 
            // maxAccForceSpinEdit
            // 
            resources.ApplyResources(this.maxAccForceSpinEdit, "maxAccForceSpinEdit");
            this.maxAccForceSpinEdit.Name = "maxAccForceSpinEdit";
            this.maxAccForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAccForceSpinEdit.Properties.Buttons"))))});
            this.maxAccForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAccForceSpinEdit.Properties.Mask.EditMask");
            this.maxAccForceSpinEdit.EditValueChanged += new System.EventHandler(this.maxAccForceSpinEdit_EditValueChanged);
            // 
            // maxBrakForceSpinEdit
            // 
            resources.ApplyResources(this.maxBrakForceSpinEdit, "maxBrakForceSpinEdit");
            this.maxBrakForceSpinEdit.Name = "maxBrakForceSpinEdit";
            this.maxBrakForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxBrakForceSpinEdit.Properties.Buttons"))))});
            this.maxBrakForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxBrakForceSpinEdit.Properties.Mask.EditMask");
            this.maxBrakForceSpinEdit.EditValueChanged += new System.EventHandler(this.maxBrakForceSpinEdit_EditValueChanged);
            // 
            // accDurationSpinEdit
            // 
            resources.ApplyResources(this.accDurationSpinEdit, "accDurationSpinEdit");
            this.accDurationSpinEdit.Name = "accDurationSpinEdit";
            this.accDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("accDurationSpinEdit.Properties.Buttons"))))});
            this.accDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("accDurationSpinEdit.Properties.Mask.EditMask");
            this.accDurationSpinEdit.EditValueChanged += new System.EventHandler(this.accDurationSpinEdit_EditValueChanged);
            // 
            // brakeDurationSpinEdit
            // 
            resources.ApplyResources(this.brakeDurationSpinEdit, "brakeDurationSpinEdit");
            this.brakeDurationSpinEdit.Name = "brakeDurationSpinEdit";
            this.brakeDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("brakeDurationSpinEdit.Properties.Buttons"))))});
            this.brakeDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("brakeDurationSpinEdit.Properties.Mask.EditMask");
            this.brakeDurationSpinEdit.EditValueChanged += new System.EventHandler(this.brakeDurationSpinEdit_EditValueChanged);
            // 
            // cornDurationSpinEdit
            // 
            resources.ApplyResources(this.cornDurationSpinEdit, "cornDurationSpinEdit");
            this.cornDurationSpinEdit.Name = "cornDurationSpinEdit";
            this.cornDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cornDurationSpinEdit.Properties.Buttons"))))});
            this.cornDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("cornDurationSpinEdit.Properties.Mask.EditMask");
            this.cornDurationSpinEdit.EditValueChanged += new System.EventHandler(this.cornDurationSpinEdit_EditValueChanged);
            // 
            // overspeedingGroupBox
            // 
            this.overspeedingGroupBox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.overspeedingGroupBox, "overspeedingGroupBox");
            this.overspeedingGroupBox.Name = "overspeedingGroupBox";
            this.overspeedingGroupBox.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label38, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.maxAllowedSpeedSpinEdit, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label39, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // maxAllowedSpeedSpinEdit
            // 
            resources.ApplyResources(this.maxAllowedSpeedSpinEdit, "maxAllowedSpeedSpinEdit");
            this.maxAllowedSpeedSpinEdit.Name = "maxAllowedSpeedSpinEdit";
            this.maxAllowedSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAllowedSpeedSpinEdit.Properties.Buttons"))))});
            this.maxAllowedSpeedSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAllowedSpeedSpinEdit.Properties.Mask.EditMask");
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // overSpeedingEnabledLookUpEdit
            // 
            resources.ApplyResources(this.overSpeedingEnabledLookUpEdit, "overSpeedingEnabledLookUpEdit");
            this.overSpeedingEnabledLookUpEdit.Name = "overSpeedingEnabledLookUpEdit";
            this.overSpeedingEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("overSpeedingEnabledLookUpEdit.Properties.Buttons"))))});
            this.overSpeedingEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.overSpeedingEnabledCombobox_SelectedValueChanged);
            // 
            // ecoDrivingEnabledLookUpEdit
            // 
            resources.ApplyResources(this.ecoDrivingEnabledLookUpEdit, "ecoDrivingEnabledLookUpEdit");
            this.ecoDrivingEnabledLookUpEdit.Name = "ecoDrivingEnabledLookUpEdit";
            this.ecoDrivingEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ecoDrivingEnabledLookUpEdit.Properties.Buttons"))))});
            this.ecoDrivingEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.ecoDrivingEnabledLookUpEdit_EditValueChanged);
            // 
            // tempGroupBox
            // 
            this.tempGroupBox.Controls.Add(this.maxAccForceSpinEdit);
            this.tempGroupBox.Controls.Add(this.accDurationSpinEdit);
            this.tempGroupBox.Controls.Add(this.maxBrakForceSpinEdit);
            this.tempGroupBox.Controls.Add(this.brakeDurationSpinEdit);
            this.tempGroupBox.Controls.Add(this.cornDurationSpinEdit);
            this.tempGroupBox.Controls.Add(this.maxCornAngSpinEdit);
            resources.ApplyResources(this.tempGroupBox, "tempGroupBox");
            this.tempGroupBox.Name = "tempGroupBox";
            this.tempGroupBox.TabStop = false;
            // 
            // Dout1ScenarioPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Dout1ScenarioPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).EndInit();
            this.ecoDrivingGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tempAccDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempBrakeDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxCornAngSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxAccForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCornDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempMaxBrakForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCornAngSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cornDurationSpinEdit.Properties)).EndInit();
            this.overspeedingGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingEnabledLookUpEdit.Properties)).EndInit();
            this.tempGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
