/*
 * Binds one check edit's Checked state to configuration parameter 8100 in the GlobalConnections
 * category. The constructor creates the controls first because the section refers to the check
 * edit.
 */
using System.Collections.Generic;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public partial class GlobalSystemPanel : ConfigurationPanel
    {
        public GlobalSystemPanel()
        {
            InitializeComponent();
            SetConfigurationSection();
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this,
                                                            new List<ConfigurationParameterObject>
                                                                {
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            // Type is declared as int while Checked holds a
                                                                            // bool, and nothing in this panel converts between
                                                                            // the two.
                                                                            Id = 8100,
                                                                            Name = "Change On Event",
                                                                            Type = typeof (int),
                                                                            Control = profileChangeOnEventCheckEdit,
                                                                            ControlPropertyName = "Checked",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        }
                                                                }, false);
        }
    }
}
