/*
 * Builds the system page. Its only setting is a check box, bound through its Checked property to
 * parameter 100, which is declared with Type int.
 */
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public partial class GlobalSystemPanel : ConfigurationPanel
    {
        public GlobalSystemPanel()
        {
            // The controls must exist before SetConfigurationSection runs, because that method
            // references profileChangeOnEventCheckEdit.
            InitializeComponent();
            SetConfigurationSection();
            
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> 
            {
                new ConfigurationParameterObject
                {
                        Id = 100,
                        Name = "Change On Event",
                        Type = typeof(int),
                        Control = profileChangeOnEventCheckEdit,
                        ControlPropertyName = "Checked",
                        Category = ConfigurationParameterCategory.Any
                }
            });
        }
    }
}
