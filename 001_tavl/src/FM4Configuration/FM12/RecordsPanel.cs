/*
 * Shows FM12 record settings: parameters 10, 11 and 12 of the
 * CommunicationDataForMobileOperational category, bound to a sorting lookup and two integer spin
 * editors capped at 259200 and 300. The constructor creates the controls and gives the lookup its
 * items before handing the control list to ConfigurationSection.
 */
using System.Collections.Generic;
using Telleza.Common;
using System;

namespace tavl.FM4Configuration.FM12
{
    public partial class RecordsPanel : ConfigurationPanel
    {
        public RecordsPanel() 
        {
            InitializeComponent();

            SetConfigurationControlsProperties();

            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                {
                    new ConfigurationParameterObject { Id = 10, Category = ConfigurationParameterCategory.CommunicationDataForMobileOperational,  Name = "Sorting",                       Type = typeof(int),      Control = sortingComboBox,                    ControlPropertyName = "EditValue" },
                    new ConfigurationParameterObject { Id = 11, Category = ConfigurationParameterCategory.CommunicationDataForMobileOperational,  Name = "ActiveDataLinkTimeout",       Type = typeof(int),      Control = activeDataLinkTimeoutNumericUpDown, ControlPropertyName = "Value" },
                    new ConfigurationParameterObject { Id = 12, Category = ConfigurationParameterCategory.CommunicationDataForMobileOperational,  Name = "StaticServerResponseTmoSource", Type = typeof(int),      Control = serverResponseTimeoutNumericUpDown, ControlPropertyName = "Value" },
                }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            sortingComboBox.Properties.ValueMember = "Key";
            sortingComboBox.Properties.DisplayMember = "Value";
            // Keys 0 and 1 are Int32, matching the int type declared for parameter 10, so the
            // lookup's EditValue maps straight to the stored value.
            sortingComboBox.Properties.DataSource =
                new[]
                    {
                        new KeyValuePair<Int32, string>(0, tavl.Properties.Resources.from_newest), 
                        new KeyValuePair<Int32, string>(1, tavl.Properties.Resources.from_oldest)
                    };
            sortingComboBox.Properties.ShowHeader = false;
        }
    }
}
