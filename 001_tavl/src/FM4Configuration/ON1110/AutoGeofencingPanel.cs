/*
 * A configuration panel for auto geofencing settings that maps six editors to parameters 1100 to
 * 1105, all in the IO category. The constructor runs three steps in order, since each needs the
 * controls the previous step created: it builds the designer controls, fills the four lookups from
 * static key/label tables, then registers the parameters. The activation lookup's value drives
 * both the enabled state of the other editors and the byte count the panel reports. Its
 * EditValueChanged handler and the data-binding override both re-run the enable check. The iButton
 * button asks to switch to the iButton list panel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;
using tavl.FM4Configuration;
using tavl.Properties;

#endregion

namespace tavl.FM4Configuration.ON1110
{
    public class AutoGeofencingPanel : ConfigurationPanel
    {
        #region Configuration Options
        /// <summary>
        /// Each key is the stored parameter value and each string is the label shown to the user;
        /// the tables below follow the same shape.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Activation = new[]
        {
            new KeyValuePair<int, string>(0, Resources.Disable), 
            new KeyValuePair<int, string>(1, Resources.Enable)
        };

        private static readonly KeyValuePair<int, string>[] DeactivateBy = new[]
        {
            new KeyValuePair<int, string>(0, Resources.ignition),
            new KeyValuePair<int, string>(1, Resources.IButton)
        };

        private static readonly KeyValuePair<int, string>[] Priotiry = new[]
        {
            new KeyValuePair<int, string>(0, Resources.Low), 
            new KeyValuePair<int, string>(1, Resources.High)
        };

        private static readonly KeyValuePair<int, string>[] GenerateEvent = new[]
        {
            new KeyValuePair<int, string>(0, Resources.no_events), 
            new KeyValuePair<int, string>(1, Resources.on_enter),
            new KeyValuePair<int, string>(2, Resources.on_exit), 
            new KeyValuePair<int, string>(3, Resources.on_both)
        };
        
        #endregion

        /// <summary>
        /// Holds every editor except the activation lookup itself, so the user can still switch
        /// activation back on after the rest are disabled.
        /// </summary>
        private readonly List<Control> _autoGeofencingActivationDependentControls;
        private IContainer components;
        private SimpleButton ibuttonsButton;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private SpinEdit radiusSpinEdit;
        private SpinEdit activationTimeoutSpinEdit;
        private LookUpEdit generateEventLookUpEdit;
        private LookUpEdit priorityLookUpEdit;
        private LookUpEdit autoGeofencingActivationLookUpEdit;
        private LookUpEdit deactyvateByLookUpEdit;
        private TableLayoutPanel tableLayoutPanel1;

        public AutoGeofencingPanel()
        {
            InitializeComponent();
            // The list is built after InitializeComponent, because before that call these fields
            // are still null.
            _autoGeofencingActivationDependentControls = new List<Control>
            {
                activationTimeoutSpinEdit,
                deactyvateByLookUpEdit,
                ibuttonsButton,
                priorityLookUpEdit,
                generateEventLookUpEdit,
                radiusSpinEdit
            };

            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            autoGeofencingActivationLookUpEdit.Initialize(Activation);
            if (!autoGeofencingActivationLookUpEdit.Created)
            {
                autoGeofencingActivationLookUpEdit.CreateControl();
            }// fix issue where control's value get's changed when accessing before when control is created

            deactyvateByLookUpEdit.Initialize(DeactivateBy);
            priorityLookUpEdit.Initialize(Priotiry);
            generateEventLookUpEdit.Initialize(GenerateEvent);
        }

        private void SetConfigurationSection()
        {
            // Every editor here becomes an int parameter, the default type in
            // CreateParameterObject, identified by ids 1100 to 1105.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                deactyvateByLookUpEdit.CreateParameterObject(1100, "DeactivateBy", ConfigurationParameterCategory.IO),
                autoGeofencingActivationLookUpEdit.CreateParameterObject(1101, "Activate", ConfigurationParameterCategory.IO),
                activationTimeoutSpinEdit.CreateParameterObject(1102, "Timeout", ConfigurationParameterCategory.IO),
                priorityLookUpEdit.CreateParameterObject(1103, "Priority", ConfigurationParameterCategory.IO),
                generateEventLookUpEdit.CreateParameterObject(1104, "Event", ConfigurationParameterCategory.IO),
                radiusSpinEdit.CreateParameterObject(1105, "Radius", ConfigurationParameterCategory.IO)
            }, false);
        }

        public override int GetUsedByteCount()
        {
            // Reports 2 bytes when activation is Enable (key 1 × 2) and 0 when it is Disable (key
            // 0 × 2). The direct cast expects EditValue to hold a boxed int, as the Activation
            // keys are.
            return (int)autoGeofencingActivationLookUpEdit.EditValue * 2;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            
            // The check runs after the base bindings are set, so the enabled state follows the
            // activation value as bound.
            CheckAutoGeofencingEnabled();
        }

        private void CheckAutoGeofencingEnabled()
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an unset lookup disables the
            // dependent editors just as Disable does.
            var enabled = Convert.ToInt32(autoGeofencingActivationLookUpEdit.EditValue) == 1;
            _autoGeofencingActivationDependentControls.ForEach(c => c.Enabled = enabled);
        }

        private void ibuttonsButton_Click(object sender, EventArgs e)
        {
            // Requests navigation to the iButton list panel by passing its type.
            OnSelectConfigurationPanel(typeof(IButtonListPanel));
        }

        /// <summary>
        /// InitializeComponent wires this handler to the activation lookup's EditValueChanged, so
        /// every change of activation re-applies the enable state.
        /// </summary>
        private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckAutoGeofencingEnabled();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Editors sit in column 1 of the table, and labels sit in columns 0 and 2. Both spin
        /// editors accept whole numbers only, up to the MaxValue set for each. BeginInit/EndInit
        /// and Suspend/ResumeLayout batch the property changes, so editors and layout update once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ibuttonsButton = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.autoGeofencingActivationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.deactyvateByLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).BeginInit();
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
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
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
            // ibuttonsButton
            // 
            resources.ApplyResources(this.ibuttonsButton, "ibuttonsButton");
            this.ibuttonsButton.Name = "ibuttonsButton";
            this.ibuttonsButton.Click += new System.EventHandler(this.ibuttonsButton_Click);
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.ShowHeader = false;
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.ShowHeader = false;
            // 
            // autoGeofencingActivationLookUpEdit
            // 
            resources.ApplyResources(this.autoGeofencingActivationLookUpEdit, "autoGeofencingActivationLookUpEdit");
            this.autoGeofencingActivationLookUpEdit.Name = "autoGeofencingActivationLookUpEdit";
            this.autoGeofencingActivationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("autoGeofencingActivationLookUpEdit.Properties.Buttons"))))});
            this.autoGeofencingActivationLookUpEdit.Properties.ShowHeader = false;
            this.autoGeofencingActivationLookUpEdit.EditValueChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
            // 
            // deactyvateByLookUpEdit
            // 
            resources.ApplyResources(this.deactyvateByLookUpEdit, "deactyvateByLookUpEdit");
            this.deactyvateByLookUpEdit.Name = "deactyvateByLookUpEdit";
            this.deactyvateByLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deactyvateByLookUpEdit.Properties.Buttons"))))});
            this.deactyvateByLookUpEdit.Properties.ShowHeader = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.activationTimeoutSpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.autoGeofencingActivationLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.generateEventLookUpEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.radiusSpinEdit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.deactyvateByLookUpEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ibuttonsButton, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // AutoGeofencingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AutoGeofencingPanel";
            panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
