/*
 * Edits the DOUT1 scenario and the limits that go with it. The constructor builds the controls and
 * then sets their ranges and lookup items. It then registers five parameters (ids 600 and 602–605)
 * in a ConfigurationSection, each bound to a property of one control. The scenario key chosen in
 * the lookup does two jobs: GetUsedByteCount turns it into a size through Dout1ScenarioSizes, and
 * OnUsageScenarioChanged shows the group box that matches it. The visibility is refreshed after
 * data bindings are set and again on every edit-value change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace tavl.FM4Configuration.FM12
{
    public class Dout1ScenarioPanel : ConfigurationPanel
    {
        /// <summary>
        /// The scenario key (0 none, 1 green driving, 2 overspeeding) is used directly as an index,
        /// so key 1 gives 4 and key 2 gives 2. Any key outside 0–2 cannot be looked up here.
        /// </summary>
        private static readonly int[] Dout1ScenarioSizes ={
            0,
            4,
            2
        };
        private IContainer components;
        private GroupBox greenDrivingGroupBox;
        private Label label3;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private GroupBox overspeedingGroupBox;
        private Label label10;
        private Label label11;
        private Label label12;
        private DevExpress.XtraEditors.LookUpEdit usageScenarioLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit maxAllowedSpeedSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxAngularVelocitySpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxBrakingForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxAccelerationForceSpinEdit;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;

        /// <summary>
        /// The steps must run in order: the controls must exist before their ranges are set, and
        /// they must be configured before ConfigurationSection binds to them.
        /// </summary>
        public Dout1ScenarioPanel()
        {
            InitializeComponent();

            SetConfigurationControlsProperties();

            // The DefaultValue entries for 602–604 match the starting values set in
            // SetConfigurationControlsProperties (0.25, 0.25, 0.3). Ids 600 and 605 declare no
            // default.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
            {
                new ConfigurationParameterObject()
                {
                    Id = 600,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "DOUT1 Scenario",
                    Type = typeof (int),
                    Control = usageScenarioLookUpEdit,
                    ControlPropertyName = "EditValue"
                },
                new ConfigurationParameterObject()
                {
                    Id = 602,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "Max Allowed Acceleration",
                    Type = typeof(decimal),
                    Control = maxAccelerationForceSpinEdit,
                    ControlPropertyName = "Value",
                    DefaultValue = (decimal)0.25
                },
                new ConfigurationParameterObject()
                {
                    Id = 603,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "Max Allowed Braking",
                    Type = typeof(decimal),
                    Control = maxBrakingForceSpinEdit,
                    ControlPropertyName = "Value",
                    DefaultValue = (decimal)0.25
                },
                new ConfigurationParameterObject()
                {
                    Id = 604,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "Max Allowed Cornering",
                    Type = typeof(decimal),
                    Control = maxAngularVelocitySpinEdit,
                    ControlPropertyName = "Value",
                    DefaultValue = (decimal)0.3
                },
                new ConfigurationParameterObject()
                {
                    Id = 605,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "Max Allowed Speed",
                    Type = typeof (int),
                    Control = maxAllowedSpeedSpinEdit,
                    ControlPropertyName = "Value"
                }
            }, false);
        }

        /// <summary>
        /// Acceleration and braking accept 0.25–0.85 and cornering accepts 0.1–1, all in steps of
        /// 0.01. Each starts at a fixed value. The speed spin edit gets no range or start value
        /// here.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            maxAccelerationForceSpinEdit.Properties.MinValue = (decimal) (0.25);
            maxAccelerationForceSpinEdit.Properties.MaxValue = (decimal) (0.85);
            maxAccelerationForceSpinEdit.Properties.Increment = (decimal) (0.01);
            maxAccelerationForceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            maxAccelerationForceSpinEdit.Value = (decimal) 0.25;

            maxBrakingForceSpinEdit.Properties.MinValue = (decimal) (0.25);
            maxBrakingForceSpinEdit.Properties.MaxValue = (decimal) (0.85);
            maxBrakingForceSpinEdit.Properties.Increment = (decimal) (0.01);
            maxBrakingForceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            maxBrakingForceSpinEdit.Value = (decimal)0.25;

            maxAngularVelocitySpinEdit.Properties.MinValue = (decimal) (0.1);
            maxAngularVelocitySpinEdit.Properties.MaxValue = (decimal) (1);
            maxAngularVelocitySpinEdit.Properties.Increment = (decimal) (0.01);
            maxAngularVelocitySpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            maxAngularVelocitySpinEdit.Value = (decimal) (0.3);

            usageScenarioLookUpEdit.Properties.ShowHeader = false;
            // With ValueMember set to "Key", EditValue holds the int key rather than the display
            // text. That key is what GetUsedByteCount indexes with and what parameter 600 stores.
            usageScenarioLookUpEdit.Properties.ValueMember = "Key";
            usageScenarioLookUpEdit.Properties.DisplayMember = "Value";
            // The order of the keys must stay in step with Dout1ScenarioSizes and with the switch
            // in OnUsageScenarioChanged.
            usageScenarioLookUpEdit.Properties.DataSource = new[]
            {
                new KeyValuePair<int, string>(0, Properties.Resources.None),
                new KeyValuePair<int, string>(1, Properties.Resources.GreenDriving),
                new KeyValuePair<int, string>(2, Properties.Resources.OverSpeeding),
            };
        }

        /// <summary>
        /// An empty selection is written back to the control as 0 before the lookup, so the panel
        /// counts as "none" with size 0. Writing it back raises EditValueChanged, which hides both
        /// group boxes. The (int) unbox expects EditValue to be a boxed int, as the lookup's keys
        /// are. For example, with overspeeding selected the result is Dout1ScenarioSizes[2] = 2.
        /// </summary>
        public override int GetUsedByteCount()
        {
            //Check if editvalue is null
            if (usageScenarioLookUpEdit.EditValue == null)
            {
                usageScenarioLookUpEdit.EditValue = 0;
                return Dout1ScenarioSizes[(int)usageScenarioLookUpEdit.EditValue];
            }
            else
            {
                return Dout1ScenarioSizes[(int)usageScenarioLookUpEdit.EditValue];
            }
        }

        /// <summary>
        /// The base bindings run first so that EditValue already holds the loaded scenario when the
        /// visibility is recomputed.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            OnUsageScenarioChanged();
        }

        /// <summary>
        /// Convert.ToInt32 turns a null EditValue into 0, so with no selection both boxes stay
        /// hidden.
        /// </summary>
        private void OnUsageScenarioChanged()
        {
            int value = Convert.ToInt32(usageScenarioLookUpEdit.EditValue);

            // Both boxes are hidden first, and then at most one is shown again. Key 0, or any key
            // without a case, leaves both hidden.
            greenDrivingGroupBox.Visible = overspeedingGroupBox.Visible = false;

            switch (value)
            {
                case 1:
                    greenDrivingGroupBox.Visible = true;
                    break;
                case 2:
                    overspeedingGroupBox.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// InitializeComponent attaches this handler to usageScenarioLookUpEdit.EditValueChanged,
        /// so each change of scenario refreshes the group boxes.
        /// </summary>
        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            OnUsageScenarioChanged();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dout1ScenarioPanel));
            greenDrivingGroupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            maxBrakingForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            maxAccelerationForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            maxAngularVelocitySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            overspeedingGroupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label10 = new System.Windows.Forms.Label();
            maxAllowedSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            usageScenarioLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel.SuspendLayout();
            greenDrivingGroupBox.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(maxBrakingForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(maxAccelerationForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(maxAngularVelocitySpinEdit.Properties)).BeginInit();
            overspeedingGroupBox.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(maxAllowedSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(usageScenarioLookUpEdit.Properties)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(overspeedingGroupBox);
            panel.Controls.Add(greenDrivingGroupBox);
            panel.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // greenDrivingGroupBox
            // 
            greenDrivingGroupBox.Controls.Add(tableLayoutPanel3);
            resources.ApplyResources(greenDrivingGroupBox, "greenDrivingGroupBox");
            greenDrivingGroupBox.Name = "greenDrivingGroupBox";
            greenDrivingGroupBox.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(label4, 2, 0);
            tableLayoutPanel3.Controls.Add(label6, 2, 1);
            tableLayoutPanel3.Controls.Add(label8, 2, 2);
            tableLayoutPanel3.Controls.Add(maxBrakingForceSpinEdit, 1, 1);
            tableLayoutPanel3.Controls.Add(maxAccelerationForceSpinEdit, 1, 0);
            tableLayoutPanel3.Controls.Add(maxAngularVelocitySpinEdit, 1, 2);
            tableLayoutPanel3.Controls.Add(label3, 0, 0);
            tableLayoutPanel3.Controls.Add(label5, 0, 1);
            tableLayoutPanel3.Controls.Add(label7, 0, 2);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // maxBrakingForceSpinEdit
            // 
            resources.ApplyResources(maxBrakingForceSpinEdit, "maxBrakingForceSpinEdit");
            maxBrakingForceSpinEdit.Name = "maxBrakingForceSpinEdit";
            maxBrakingForceSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            maxBrakingForceSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            maxBrakingForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // maxAccelerationForceSpinEdit
            // 
            resources.ApplyResources(maxAccelerationForceSpinEdit, "maxAccelerationForceSpinEdit");
            maxAccelerationForceSpinEdit.Name = "maxAccelerationForceSpinEdit";
            maxAccelerationForceSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            maxAccelerationForceSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            maxAccelerationForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // maxAngularVelocitySpinEdit
            // 
            resources.ApplyResources(maxAngularVelocitySpinEdit, "maxAngularVelocitySpinEdit");
            maxAngularVelocitySpinEdit.Name = "maxAngularVelocitySpinEdit";
            maxAngularVelocitySpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            maxAngularVelocitySpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            maxAngularVelocitySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // overspeedingGroupBox
            // 
            overspeedingGroupBox.Controls.Add(tableLayoutPanel4);
            resources.ApplyResources(overspeedingGroupBox, "overspeedingGroupBox");
            overspeedingGroupBox.Name = "overspeedingGroupBox";
            overspeedingGroupBox.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(label10, 0, 0);
            tableLayoutPanel4.Controls.Add(maxAllowedSpeedSpinEdit, 1, 0);
            tableLayoutPanel4.Controls.Add(label11, 2, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // maxAllowedSpeedSpinEdit
            // 
            resources.ApplyResources(maxAllowedSpeedSpinEdit, "maxAllowedSpeedSpinEdit");
            maxAllowedSpeedSpinEdit.Name = "maxAllowedSpeedSpinEdit";
            maxAllowedSpeedSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            maxAllowedSpeedSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            maxAllowedSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // usageScenarioLookUpEdit
            // 
            resources.ApplyResources(usageScenarioLookUpEdit, "usageScenarioLookUpEdit");
            usageScenarioLookUpEdit.Name = "usageScenarioLookUpEdit";
            usageScenarioLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("usageScenarioLookUpEdit.Properties.Buttons"))});
            usageScenarioLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("usageScenarioLookUpEdit.Properties.Columns"), resources.GetString("usageScenarioLookUpEdit.Properties.Columns1"))});
            usageScenarioLookUpEdit.EditValueChanged += lookUpEdit1_EditValueChanged;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(usageScenarioLookUpEdit, 1, 0);
            tableLayoutPanel2.Controls.Add(label12, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            Name = "Dout1ScenarioPanel";
            panel.ResumeLayout(false);
            greenDrivingGroupBox.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(maxBrakingForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(maxAccelerationForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(maxAngularVelocitySpinEdit.Properties)).EndInit();
            overspeedingGroupBox.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(maxAllowedSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(usageScenarioLookUpEdit.Properties)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
