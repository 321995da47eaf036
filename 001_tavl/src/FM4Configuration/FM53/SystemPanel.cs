/*
 * Shows a DevExpress settings panel for sleep mode and ignition source, and registers its editors
 * as device configuration parameters. The constructor builds the controls first, then the
 * configuration section, then the value ranges, and then hooks the sleep timeout text handler.
 * Each registered parameter pairs a numeric Id with a control property, so the editors themselves
 * hold the values. Choosing the ignition source turns the two voltage level editors on or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public class SystemPanel : ConfigurationPanel
    {
        #region Variables

        /// <summary>
        /// Lookup items pairing the integer stored for each choice with its localized display text;
        /// SetConfigurationControlsProperties passes them to Initialize.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] DeepSleepMode =
            {
                new KeyValuePair<int, string>(0, Properties.Resources.Disabled), 
                new KeyValuePair<int, string>(1, Properties.Resources.Enabled), 
                new KeyValuePair<int, string>(2, Properties.Resources.DeepSleep)
            };

        /// <summary>
        /// Key 1 is the only value for which ignitionSourceLookUpEdit_EditValueChanged enables the
        /// voltage level editors; key 0 or any other value disables them.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] IgnitionSources =
            {
                new KeyValuePair<int, string>(0, Properties.Resources.DIN1), 
                new KeyValuePair<int, string>(1, Properties.Resources.ExternalVoltage)
            };

        private IContainer components;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private LookUpEdit deepSleepModeLookUpEdit;
        private SpinEdit sleepTimeoutSpinEdit;
        private GroupControl ignitionSourceGroupControl;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label5;
        private Label label1;
        private Label label4;
        private LookUpEdit ignitionSourceLookUpEdit;
        private SpinEdit highVoltageLevelSpinEdit;
        private SpinEdit lowVoltageLevelSpinEdit;
        private GroupControl sleepGroupControl;
        private TableLayoutPanel tableLayoutPanel3;

        #endregion

        /// <summary>
        /// InitializeComponent must come first, because the configuration section and the Numberize
        /// calls both use the control fields it creates, and those fields are null until then.
        /// </summary>
        public SystemPanel()
        {
            InitializeComponent();

            SetConfigurationSection();
            SetConfigurationControlsProperties();

            sleepTimeoutSpinEdit.TextChanged += sleepTimeoutNumericUpDown_TextChanged;
        }

        private void SetConfigurationControlsProperties()
        {
            deepSleepModeLookUpEdit.Initialize(DeepSleepMode);

            sleepTimeoutSpinEdit.Numberize(1, 3000, 1, 1);

            ignitionSourceLookUpEdit.Initialize(IgnitionSources);

            lowVoltageLevelSpinEdit.Numberize(0, 30000, 1, 14000);
            highVoltageLevelSpinEdit.Numberize(0, 30000, 1, 30000);
        }

        private void SetConfigurationSection()
        {
            // Each entry links an Id and Name to the property named by ControlPropertyName on its
            // control. The Ids are not contiguous: 0 and 1 for sleep, 900 to 902 for ignition.
            ConfigurationSection =
                new ConfigurationSection(
                    this,
                    new List<ConfigurationParameterObject>
                        {
                            new ConfigurationParameterObject
                                {
                                    // Lookup edits bind through EditValue and spin edits through
                                    // Value. These names are plain strings, so renaming a property
                                    // does not update them and the compiler will not catch the
                                    // mismatch.
                                    Id = 0,
                                    Name = "Sleep Mode Status",
                                    Type = typeof (int),
                                    Control = deepSleepModeLookUpEdit,
                                    ControlPropertyName = "EditValue",
                                    Category = ConfigurationParameterCategory.Overriding
                                },
                            new ConfigurationParameterObject
                                {
                                    Id = 1,
                                    Name = "Sleep Timeout",
                                    Type = typeof (int),
                                    Control = sleepTimeoutSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Overriding
                                },
                            new ConfigurationParameterObject
                                {
                                    Id = 900,
                                    Name = "Ignition Source",
                                    Type = typeof (int),
                                    Control = ignitionSourceLookUpEdit,
                                    ControlPropertyName = "EditValue",
                                    Category = ConfigurationParameterCategory.Overriding
                                },
                            new ConfigurationParameterObject
                                {
                                    Id = 901,
                                    Name = "Ignition High Level",
                                    Type = typeof (int),
                                    Control = highVoltageLevelSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Overriding
                                },
                            new ConfigurationParameterObject
                                {
                                    Id = 902,
                                    Name = "Ignition Low Level",
                                    Type = typeof (int),
                                    Control = lowVoltageLevelSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Overriding
                                }
                        },
                    true);
        }

        /// <summary>
        /// This acts only when the sender is a NumericUpDown whose text parses as a long. Such text
        /// is clamped into range: with Maximum 3000, "5000" becomes "3000". Text that does not
        /// parse is left as it is.
        /// </summary>
        private void sleepTimeoutNumericUpDown_TextChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;

            if (numericUpDown != null)
            {
                long enteredDigit;

                if (long.TryParse(numericUpDown.Text, out enteredDigit))
                {
                    if (enteredDigit < numericUpDown.Minimum)
                        numericUpDown.Text = numericUpDown.Minimum.ToString();
                    else if (enteredDigit > numericUpDown.Maximum)
                        numericUpDown.Text = numericUpDown.Maximum.ToString();
                }
            }
        }

        private void ignitionSourceLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an empty selection disables both
            // voltage editors just as key 0 does.
            bool externalVoltageIgnitionSource = Convert.ToInt32(ignitionSourceLookUpEdit.EditValue) == 1;

            lowVoltageLevelSpinEdit.Enabled = externalVoltageIgnitionSource;
            highVoltageLevelSpinEdit.Enabled = externalVoltageIgnitionSource;
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call (disposing true);
        /// the base class then releases the rest.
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
        /// This is designer layout code. It suspends layout and begins initialization on each
        /// container and editor, applies the localized resources, and nests the two tables inside
        /// group controls under the inherited panel. It then resumes everything, so the layout is
        /// calculated once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (SystemPanel));
            label2 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            label3 = new Label();
            deepSleepModeLookUpEdit = new LookUpEdit();
            sleepTimeoutSpinEdit = new SpinEdit();
            ignitionSourceGroupControl = new GroupControl();
            tableLayoutPanel2 = new TableLayoutPanel();
            label5 = new Label();
            label1 = new Label();
            label4 = new Label();
            ignitionSourceLookUpEdit = new LookUpEdit();
            highVoltageLevelSpinEdit = new SpinEdit();
            lowVoltageLevelSpinEdit = new SpinEdit();
            sleepGroupControl = new GroupControl();
            tableLayoutPanel3 = new TableLayoutPanel();
            panel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) (deepSleepModeLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize) (sleepTimeoutSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize) (ignitionSourceGroupControl)).BeginInit();
            ignitionSourceGroupControl.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize) (ignitionSourceLookUpEdit.Properties)).BeginInit();
            ((ISupportInitialize) (highVoltageLevelSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize) (lowVoltageLevelSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize) (sleepGroupControl)).BeginInit();
            sleepGroupControl.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel3);
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(deepSleepModeLookUpEdit, 1, 0);
            tableLayoutPanel1.Controls.Add(sleepTimeoutSpinEdit, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // deepSleepModeLookUpEdit
            // 
            resources.ApplyResources(deepSleepModeLookUpEdit, "deepSleepModeLookUpEdit");
            deepSleepModeLookUpEdit.Name = "deepSleepModeLookUpEdit";
            deepSleepModeLookUpEdit.Properties.Buttons.AddRange(new[]
                {
                    new EditorButton(((ButtonPredefines) (resources.GetObject("deepSleepModeLookUpEdit.Properties.Buttons"))))
                });
            // 
            // sleepTimeoutSpinEdit
            // 
            resources.ApplyResources(sleepTimeoutSpinEdit, "sleepTimeoutSpinEdit");
            sleepTimeoutSpinEdit.Name = "sleepTimeoutSpinEdit";
            sleepTimeoutSpinEdit.Properties.Buttons.AddRange(new[]
                {
                    new EditorButton()
                });
            sleepTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("sleepTimeoutSpinEdit.Properties.Mask.EditMask");
            // 
            // ignitionSourceGroupControl
            // 
            resources.ApplyResources(ignitionSourceGroupControl, "ignitionSourceGroupControl");
            ignitionSourceGroupControl.Controls.Add(tableLayoutPanel2);
            ignitionSourceGroupControl.Name = "ignitionSourceGroupControl";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(label5, 0, 2);
            tableLayoutPanel2.Controls.Add(label1, 0, 1);
            tableLayoutPanel2.Controls.Add(label4, 0, 0);
            tableLayoutPanel2.Controls.Add(ignitionSourceLookUpEdit, 1, 0);
            tableLayoutPanel2.Controls.Add(highVoltageLevelSpinEdit, 1, 1);
            tableLayoutPanel2.Controls.Add(lowVoltageLevelSpinEdit, 1, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // ignitionSourceLookUpEdit
            // 
            resources.ApplyResources(ignitionSourceLookUpEdit, "ignitionSourceLookUpEdit");
            ignitionSourceLookUpEdit.Name = "ignitionSourceLookUpEdit";
            ignitionSourceLookUpEdit.Properties.Buttons.AddRange(new[]
                {
                    new EditorButton(((ButtonPredefines) (resources.GetObject("ignitionSourceLookUpEdit.Properties.Buttons"))))
                });
            ignitionSourceLookUpEdit.EditValueChanged += ignitionSourceLookUpEdit_EditValueChanged;
            // 
            // highVoltageLevelSpinEdit
            // 
            resources.ApplyResources(highVoltageLevelSpinEdit, "highVoltageLevelSpinEdit");
            highVoltageLevelSpinEdit.Name = "highVoltageLevelSpinEdit";
            highVoltageLevelSpinEdit.Properties.Buttons.AddRange(new[]
                {
                    new EditorButton()
                });
            highVoltageLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("highVoltageLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // lowVoltageLevelSpinEdit
            // 
            resources.ApplyResources(lowVoltageLevelSpinEdit, "lowVoltageLevelSpinEdit");
            lowVoltageLevelSpinEdit.Name = "lowVoltageLevelSpinEdit";
            lowVoltageLevelSpinEdit.Properties.Buttons.AddRange(new[]
                {
                    new EditorButton()
                });
            lowVoltageLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("lowVoltageLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // sleepGroupControl
            // 
            resources.ApplyResources(sleepGroupControl, "sleepGroupControl");
            sleepGroupControl.Controls.Add(tableLayoutPanel1);
            sleepGroupControl.Name = "sleepGroupControl";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(sleepGroupControl, 0, 0);
            tableLayoutPanel3.Controls.Add(ignitionSourceGroupControl, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // SystemPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "SystemPanel";
            panel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize) (deepSleepModeLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize) (sleepTimeoutSpinEdit.Properties)).EndInit();
            ((ISupportInitialize) (ignitionSourceGroupControl)).EndInit();
            ignitionSourceGroupControl.ResumeLayout(false);
            ignitionSourceGroupControl.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize) (ignitionSourceLookUpEdit.Properties)).EndInit();
            ((ISupportInitialize) (highVoltageLevelSpinEdit.Properties)).EndInit();
            ((ISupportInitialize) (lowVoltageLevelSpinEdit.Properties)).EndInit();
            ((ISupportInitialize) (sleepGroupControl)).EndInit();
            sleepGroupControl.ResumeLayout(false);
            sleepGroupControl.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
