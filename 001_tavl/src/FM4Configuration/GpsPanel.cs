/*
 * Provides the GPS recording page: an enable check box plus minimum period, distance and angle
 * values. The constructor builds the controls and then registers all four of them in a
 * ConfigurationSection under parameter IDs 1010 to 1013. Each registration names the control
 * property that carries the value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration
{
    public class GpsPanel : ConfigurationPanel
    {
        private
            const int
            GPSENABLE_PROP_ID = 1010;
        private
            const string
            GPSENABLE_PROP_NAME = "GpsEnable";

        private
            const int
            GPSMINPERIOD_PROP_ID = 1011;
        private
            const string
            GPSMINPERIOD_PROP_NAME = "GpsMinPeriod";


        private
            const int
            GPSMINDIST_PROP_ID = 1012;
        private
            const string
            GPSMINDIST_PROP_NAME = "GpsMinDist";

        private
            const int
            GPSMINANGLE_PROP_ID = 1013;
        private
            const string
            GPSMINANGLE_PROP_NAME = "GpsMinAngle";

        private IContainer components;
        private CheckBox enabledCheckBox;
        private Label minPeriodLabel;
        private Label mLabel;
        private NumericUpDown minDistNumericUpDown;
        private Label minDistLabel;
        private Label sec1Label;
        private NumericUpDown minPeriodNumericUpDown;
        private Label label2;
        private Label label3;
        private NumericUpDown minAngleNumericUpDown;
        private TableLayoutPanel tableLayoutPanel1;

        public GpsPanel()
        {
            // Must precede SetConfigurationSection, whose entries read these control fields.
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
        }

        /// <summary>
        /// All four values are registered as int in the Data category. The numeric boxes contribute
        /// their Value property and the check box its Checked state.
        /// </summary>
        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                  {
                      enabledCheckBox.CreateParameterObject(GPSENABLE_PROP_ID,
                          GPSENABLE_PROP_NAME, ConfigurationParameterCategory.Data, typeof (int), "Checked"),
                      minPeriodNumericUpDown.CreateParameterObject(GPSMINPERIOD_PROP_ID,
                          GPSMINPERIOD_PROP_NAME, ConfigurationParameterCategory.Data, typeof (int), "Value"),
                      minDistNumericUpDown.CreateParameterObject(GPSMINDIST_PROP_ID,
                          GPSMINDIST_PROP_NAME, ConfigurationParameterCategory.Data, typeof (int), "Value"),
                      minAngleNumericUpDown.CreateParameterObject(GPSMINANGLE_PROP_ID,
                          GPSMINANGLE_PROP_NAME, ConfigurationParameterCategory.Data, typeof (int), "Value"),
                  }, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer defaults: enabled checked, minimum period 600 with a maximum of
        /// 1000000, minimum distance 1000 with a maximum of 65535, and minimum angle up to 180. The
        /// unit labels sit in column 2 beside each value, in rows 1 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GpsPanel));
            enabledCheckBox = new CheckBox();
            minPeriodLabel = new Label();
            minPeriodNumericUpDown = new NumericUpDown();
            sec1Label = new Label();
            minDistLabel = new Label();
            minDistNumericUpDown = new NumericUpDown();
            mLabel = new Label();
            label2 = new Label();
            minAngleNumericUpDown = new NumericUpDown();
            label3 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel.SuspendLayout();
            ((ISupportInitialize)minPeriodNumericUpDown).BeginInit();
            ((ISupportInitialize)minDistNumericUpDown).BeginInit();
            ((ISupportInitialize)minAngleNumericUpDown).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // enabledCheckBox
            // 
            resources.ApplyResources(enabledCheckBox, "enabledCheckBox");
            enabledCheckBox.Checked = true;
            enabledCheckBox.CheckState = CheckState.Checked;
            enabledCheckBox.Name = "enabledCheckBox";
            enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // minPeriodLabel
            // 
            resources.ApplyResources(minPeriodLabel, "minPeriodLabel");
            minPeriodLabel.Name = "minPeriodLabel";
            // 
            // minPeriodNumericUpDown
            // 
            resources.ApplyResources(minPeriodNumericUpDown, "minPeriodNumericUpDown");
            minPeriodNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            minPeriodNumericUpDown.Name = "minPeriodNumericUpDown";
            minPeriodNumericUpDown.Value = new decimal(new int[] { 600, 0, 0, 0 });
            // 
            // sec1Label
            // 
            resources.ApplyResources(sec1Label, "sec1Label");
            sec1Label.Name = "sec1Label";
            // 
            // minDistLabel
            // 
            resources.ApplyResources(minDistLabel, "minDistLabel");
            minDistLabel.Name = "minDistLabel";
            // 
            // minDistNumericUpDown
            // 
            resources.ApplyResources(minDistNumericUpDown, "minDistNumericUpDown");
            minDistNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            minDistNumericUpDown.Name = "minDistNumericUpDown";
            minDistNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // mLabel
            // 
            resources.ApplyResources(mLabel, "mLabel");
            mLabel.Name = "mLabel";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // minAngleNumericUpDown
            // 
            resources.ApplyResources(minAngleNumericUpDown, "minAngleNumericUpDown");
            minAngleNumericUpDown.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            minAngleNumericUpDown.Name = "minAngleNumericUpDown";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(enabledCheckBox, 0, 0);
            tableLayoutPanel1.Controls.Add(minAngleNumericUpDown, 1, 3);
            tableLayoutPanel1.Controls.Add(label3, 2, 3);
            tableLayoutPanel1.Controls.Add(minPeriodLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(minPeriodNumericUpDown, 1, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 3);
            tableLayoutPanel1.Controls.Add(sec1Label, 2, 1);
            tableLayoutPanel1.Controls.Add(mLabel, 2, 2);
            tableLayoutPanel1.Controls.Add(minDistLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(minDistNumericUpDown, 1, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // GpsPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "GpsPanel";
            panel.ResumeLayout(false);
            ((ISupportInitialize)minPeriodNumericUpDown).EndInit();
            ((ISupportInitialize)minDistNumericUpDown).EndInit();
            ((ISupportInitialize)minAngleNumericUpDown).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
