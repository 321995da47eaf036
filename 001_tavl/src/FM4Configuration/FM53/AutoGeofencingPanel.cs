/*
 * Lets the user edit six integer auto-geofence settings through four drop-down lists and two
 * numeric spin editors. The constructor builds the controls, fills each list with its fixed
 * choices, then registers the editors as parameters of one ConfigurationSection. The activation
 * choice enables or disables every other editor and sets the byte count reported by
 * GetUsedByteCount. The deactivation choice decides whether the button that sends the parent form
 * to IButtonListPanel can be pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM53
{
    public class AutoGeofencingPanel : ConfigurationPanel
    {
        /// <summary>
        /// Held only so the iButton button can ask the owning form to switch panels.
        /// </summary>
        private readonly ConfigurationForm _parentForm;
        /// <summary>
        /// Key/label pairs for the drop-down lists. The key is the integer placed in EditValue, and
        /// the label is shown to the user.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] AutoGeofencingActivation = {
                                                                                    new KeyValuePair<int, string>(0, Resources.Disabled),
                                                                                    new KeyValuePair<int, string>(1, Resources.Enabled)
                                                                                };

        private static readonly KeyValuePair<int, string>[] DeactyvateBy = {
                                                                        new KeyValuePair<int, string>(0, Resources.ignition),
                                                                        new KeyValuePair<int, string>(1, Resources.IButton)
                                                                    };

        /// <summary>
        /// The keys are not contiguous: 3 is absent, so the stored values jump from 2 (Panic) to 4
        /// (SW21).
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Priority = {
                                                                        new KeyValuePair<int, string>(0, Resources.Low),
                                                                        new KeyValuePair<int, string>(1, Resources.High),
                                                                        new KeyValuePair<int, string>(2, Resources.Panic),
                                                                        new KeyValuePair<int, string>(4, Resources.SW21),
                                                                        new KeyValuePair<int, string>(5, Resources.SW22),
                                                                        new KeyValuePair<int, string>(6, Resources.SW23),
                                                                        new KeyValuePair<int, string>(7, Resources.SW24)
                                                                    };

        private static readonly KeyValuePair<int, string>[] GenerateEvent = {
                                                                        new KeyValuePair<int, string>(0, Resources.no_events),
                                                                        new KeyValuePair<int, string>(1, Resources.on_enter),
                                                                        new KeyValuePair<int, string>(2, Resources.on_exit),
                                                                        new KeyValuePair<int, string>(3, Resources.on_both)
                                                                    };

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SpinEdit activationTimeoutSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit autoGeofencingActivationLookUpEdit;
        private Label label1;
        private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit radiusSpinEdit;
        private Label label10;
        private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit deactyvateByLookUpEdit;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private DevExpress.XtraEditors.SimpleButton iButtonSimpleButton;
        private Label label16;

        /// <summary>
        /// Order matters here: the controls must exist before their choices and ranges are set, and
        /// before they are handed to the ConfigurationSection.
        /// </summary>
        public AutoGeofencingPanel(ConfigurationForm parentForm)
        {
            InitializeComponent();
            _parentForm = parentForm;
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        /// <summary>
        /// No editor on this panel depends on the firmware flag, so the override ignores it.
        /// </summary>
        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        /// <summary>
        /// Each entry ties a parameter id to one editor and names the property that holds its
        /// value: "EditValue" for the look-up lists and "Value" for the spin editors. All six are
        /// typed as int.
        /// </summary>
        private void SetConfigurationSection()
        {
            this.ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> {
                new ConfigurationParameterObject {
                    Id = 290,
                    Name = "Auto-geofence deactivate",
                    Type = typeof(int),
                    Control = deactyvateByLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = 291,
                    Name = "Auto-geofence activate",
                    Type = typeof(int),
                    Control = autoGeofencingActivationLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = 292,
                    Name = "Auto-geofence activation timeout",
                    Type = typeof(int),
                    Control = activationTimeoutSpinEdit,
                    ControlPropertyName = "Value",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = 293,
                    Name = "Auto-geofence priority",
                    Type = typeof(int),
                    Control = priorityLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = 294,
                    Name = "Auto-geofence event",
                    Type = typeof(int),
                    Control = generateEventLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = 295,
                    Name = "Auto-geofence radius",
                    Type = typeof(int),
                    Control = radiusSpinEdit,
                    ControlPropertyName = "Value",
                    Category = ConfigurationParameterCategory.Other
                }

            }, true);
        }

        private void SetConfigurationControlsProperties()
        {
            autoGeofencingActivationLookUpEdit.Initialize(AutoGeofencingActivation);
            deactyvateByLookUpEdit.Initialize(DeactyvateBy);
            priorityLookUpEdit.Initialize(Priority);
            generateEventLookUpEdit.Initialize(GenerateEvent);

            // ushort.MaxValue is 65535, the same ceiling the designer sets on this editor's
            // MaxValue.
            activationTimeoutSpinEdit.Numberize(0, ushort.MaxValue, 1, 60);
            radiusSpinEdit.Numberize(0, 9999999, 1, 100);
        }

        /// <summary>
        /// Convert.ToInt32 turns a null EditValue into 0, so an unset choice leaves the button
        /// disabled. Only key 1 (iButton) enables it.
        /// </summary>
        private void CheckIButtonListButtonEnabled()
        {
            iButtonSimpleButton.Enabled = (Convert.ToInt32(deactyvateByLookUpEdit.EditValue) == 1);
        }

        /// <summary>
        /// Wired to the button's Click event in InitializeComponent.
        /// </summary>
        private void ibuttonsButton_Click(object sender, EventArgs e)
        {
            _parentForm.GoToPanel(typeof(IButtonListPanel));
        }

        /// <summary>
        /// Runs whenever the activation choice changes. Enabled (1) unlocks every dependent editor,
        /// and any other value, including null converted to 0, locks them.
        /// </summary>
        private void autoGeofencingActivationLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt16(autoGeofencingActivationLookUpEdit.EditValue) == 1)
            {
                activationTimeoutSpinEdit.Enabled =
                    deactyvateByLookUpEdit.Enabled =
                    priorityLookUpEdit.Enabled =
                    generateEventLookUpEdit.Enabled =
                    radiusSpinEdit.Enabled = true;
                // While activation is on, the button follows the same rule as
                // CheckIButtonListButtonEnabled. For example, Enabled with deactivate set to
                // ignition (0) keeps the button off.
                iButtonSimpleButton.Enabled = (Convert.ToInt16(deactyvateByLookUpEdit.EditValue) == 1);
            }
            else
            {
                // A single chained assignment, so the button is disabled as well, whatever the
                // deactivation choice is.
                activationTimeoutSpinEdit.Enabled =
                    deactyvateByLookUpEdit.Enabled =
                        iButtonSimpleButton.Enabled =
                    priorityLookUpEdit.Enabled =
                    generateEventLookUpEdit.Enabled =
                    radiusSpinEdit.Enabled = false;
            }
            // The result of GetUsedByteCount depends on the activation value, so this runs after
            // every change to it.
            UpdateBytesUsed();
        }

        /// <summary>
        /// Keeps the button in step with the deactivation choice.
        /// </summary>
        private void deactyvateByLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            CheckIButtonListButtonEnabled();
        }

        /// <summary>
        /// Counts bytes only when auto-geofencing is on. Disabled (0) or a null value, which
        /// Convert.ToInt16 reads as 0, gives 0. Enabled (1) gives 2.
        /// </summary>
        public override int GetUsedByteCount()
        {
            if (Convert.ToInt16(autoGeofencingActivationLookUpEdit.EditValue) <= 0)
                return 0;

            return 2;
        }

        /// <summary>
        /// Standard dispose pattern: components are released only on an explicit dispose, then the
        /// base class releases the rest.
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
        /// Creates the editors and places them in a (column, row) grid with rows 0 to 6 and the
        /// button alone in row 3. It wires three handlers: activation change, deactivation change
        /// and the button's click. Layout and property initialisation are suspended while this runs
        /// and resumed at the end, so the controls are not laid out part-way through setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoGeofencingPanel));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.autoGeofencingActivationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new Label();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label10 = new Label();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.deactyvateByLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.iButtonSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.label16 = new Label();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.autoGeofencingActivationLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.radiusSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).BeginInit();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.activationTimeoutSpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.autoGeofencingActivationLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.generateEventLookUpEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.radiusSpinEdit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.deactyvateByLookUpEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.iButtonSimpleButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label16, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // activationTimeoutSpinEdit
            // 
            resources.ApplyResources(this.activationTimeoutSpinEdit, "activationTimeoutSpinEdit");
            this.activationTimeoutSpinEdit.Name = "activationTimeoutSpinEdit";
            this.activationTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.activationTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.activationTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activationTimeoutSpinEdit.Properties.IsFloatValue = false;
            this.activationTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("activationTimeoutSpinEdit.Properties.Mask.EditMask");
            this.activationTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // autoGeofencingActivationLookUpEdit
            // 
            resources.ApplyResources(this.autoGeofencingActivationLookUpEdit, "autoGeofencingActivationLookUpEdit");
            this.autoGeofencingActivationLookUpEdit.Name = "autoGeofencingActivationLookUpEdit";
            this.autoGeofencingActivationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("autoGeofencingActivationLookUpEdit.Properties.Buttons"))))});
            this.autoGeofencingActivationLookUpEdit.Properties.ShowHeader = false;
            this.autoGeofencingActivationLookUpEdit.EditValueChanged += new EventHandler(this.autoGeofencingActivationLookUpEdit_EditValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.ShowHeader = false;
            // 
            // radiusSpinEdit
            // 
            resources.ApplyResources(this.radiusSpinEdit, "radiusSpinEdit");
            this.radiusSpinEdit.Name = "radiusSpinEdit";
            this.radiusSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.radiusSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.radiusSpinEdit.Properties.IsFloatValue = false;
            this.radiusSpinEdit.Properties.Mask.EditMask = resources.GetString("radiusSpinEdit.Properties.Mask.EditMask");
            this.radiusSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.ShowHeader = false;
            // 
            // deactyvateByLookUpEdit
            // 
            resources.ApplyResources(this.deactyvateByLookUpEdit, "deactyvateByLookUpEdit");
            this.deactyvateByLookUpEdit.Name = "deactyvateByLookUpEdit";
            this.deactyvateByLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deactyvateByLookUpEdit.Properties.Buttons"))))});
            this.deactyvateByLookUpEdit.Properties.ShowHeader = false;
            this.deactyvateByLookUpEdit.EditValueChanged += new EventHandler(this.deactyvateByLookUpEdit_EditValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // iButtonSimpleButton
            // 
            resources.ApplyResources(this.iButtonSimpleButton, "iButtonSimpleButton");
            this.iButtonSimpleButton.Name = "iButtonSimpleButton";
            this.iButtonSimpleButton.Click += new EventHandler(this.ibuttonsButton_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // AutoGeofencingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AutoGeofencingPanel";
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.autoGeofencingActivationLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.radiusSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
