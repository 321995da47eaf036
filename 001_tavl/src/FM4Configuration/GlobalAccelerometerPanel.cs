/*
 * Builds the accelerometer settings page. A drop-down offers two byte-keyed sensitivity options,
 * and the configuration section binds that drop-down's EditValue to parameter 108 as a byte.
 */
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public partial class GlobalAccelerometerPanel : ConfigurationPanel
    {
        public GlobalAccelerometerPanel()
        {
            // The designer controls must exist before the two setup calls below, because both of
            // them reference sensitivityLookUpEdit.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            topLabel.Text=Resources.Accelerometer;
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> 
            {
                new ConfigurationParameterObject
                {
                        Id = 108,
                        Name = "Acceletometer Sensitivity",
                        Type = typeof(byte),
                        Control = sensitivityLookUpEdit,
                        ControlPropertyName = "EditValue",
                        Category = ConfigurationParameterCategory.Any
                }
            });
        }

        private void SetConfigurationControlsProperties()
        {
            // The keys are bytes, so the selected EditValue matches the parameter's declared byte
            // Type.
            sensitivityLookUpEdit.Initialize(new[] { new KeyValuePair<byte, string>(0x0, "4 G"), new KeyValuePair<byte, string>(0x1, "12 G") });
        }
    }
}
