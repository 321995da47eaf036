/*
 * Builds the GNSS page and binds one drop-down of three satellite-system choices to parameter 110
 * as an Int32, through its EditValue. The designer also lays out time-offset, sign,
 * compatibility-mode and datum combo boxes, but only the satellite-system control is registered in
 * the configuration section.
 */
using System;
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public partial class GlobalGnssPanel : ConfigurationPanel
    {
        public GlobalGnssPanel()
        {
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            topLabel.Text = Resources.GNSS;
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> 
            {
                new ConfigurationParameterObject
                {
                        Id = 110,
                        Name = "GNSS Status",
                        Type = typeof(Int32),
                        Control = gnssSatteliteSystemLookUpEdit,
                        ControlPropertyName = "EditValue",
                        Category = ConfigurationParameterCategory.Any
                }
               
            });
        }

        private void SetConfigurationControlsProperties()
        {
            // Unlike the other panels, each pair here puts the localized text as the key and the
            // number 0, 1 or 2 as the value.
            gnssSatteliteSystemLookUpEdit.Initialize(new[] 
            { 
                new KeyValuePair<string, int>(Resources.GNSS_0, 0x0), 
                new KeyValuePair<string, int>(Resources.GNSS_1, 0x1),
                new KeyValuePair<string, int>(Resources.GNSS_2, 0x2)
            });
        }
    }
}
