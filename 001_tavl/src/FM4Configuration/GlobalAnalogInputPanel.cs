/*
 * Builds the analog input page. A drop-down offers four range combinations for inputs AN1 to AN4,
 * and the configuration section binds its EditValue to parameter 109 as an Int32. The constructor
 * creates the designer controls first, because both setup methods reference ainRangeLookUpEdit.
 */
using System;
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public partial class GlobalAnalogInputPanel : ConfigurationPanel
    {
        public GlobalAnalogInputPanel()
        {
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            topLabel.Text = Resources.AnalogInput;
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> 
            {
                new ConfigurationParameterObject
                {
                        Id = 109,
                        Name = "Analog Input Range",
                        Type = typeof(Int32),
                        Control = ainRangeLookUpEdit,
                        ControlPropertyName = "EditValue",
                        Category = ConfigurationParameterCategory.Any
                }
            });
        }

        private void SetConfigurationControlsProperties()
        {
            // The keys are ints to match the parameter's Int32 Type. They appear here in the order
            // 15, 0, 3, 12 rather than sorted, so the first entry carries key 15.
            ainRangeLookUpEdit.Initialize(new[] 
            {
                new KeyValuePair<int, string>(15, "AN1,AN2,AN3,AN4 (0...10V)"),
                new KeyValuePair<int, string>(0, "AN1,AN2,AN3,AN4 (0...30V)"),
                new KeyValuePair<int, string>(3, "AN1,AN2 (0...10V). AN3,AN4 (0...30V)"),
                new KeyValuePair<int, string>(12, "AN1,AN2 (0...30V). AN3,AN4 (0...10V)"),

            });
        }
    }
}
