/*
 * Builds the record settings page, with a sort-order drop-down bound to parameter 105 and a
 * refresh-timeout spin edit bound to parameter 107. The module type passed to the constructor
 * decides whether the timeout appears. For FM3000, the spin edit and its two labels are hidden and
 * parameter 107 is left out of the section.
 */
using System;
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public partial class GlobalRecordPanel : ConfigurationPanel
    {
        private readonly ModuleType _moduleType;

        /// <summary>
        /// Because this array is static, the localized texts are read once, when the type is first
        /// used, and every panel instance shares them.
        /// </summary>
        private static readonly KeyValuePair<string, int>[] RecordSortModes =
        {
            new KeyValuePair<string, int>(Resources.from_newest, 0),
            new KeyValuePair<string, int>(Resources.from_oldest, 1)
        };

        public GlobalRecordPanel()
        {
            InitializeComponent();
            SetConfigurationControlsProperties();
        }

        /// <summary>
        /// Chaining to this() creates and sets up the controls first. _moduleType must then be
        /// assigned before SetConfigurationSection runs, because that method reads it.
        /// </summary>
        public GlobalRecordPanel(ModuleType moduleType) : this()
        {
            _moduleType = moduleType;
            SetConfigurationSection();

            topLabel.Text = Resources.Record;
            recRefreshTmoSpinEdit.Visible = label8.Visible = label3.Visible = moduleType != ModuleType.FM3000;
        }


        private void SetConfigurationControlsProperties()
        {
            recordSortLookUpEdit.Initialize(RecordSortModes);
            recRefreshTmoSpinEdit.Numberize(5, 259200, 1, 5);
        }

        private void SetConfigurationSection()
        {
            var parameterObjects = new List<ConfigurationParameterObject> 
                {
                    new ConfigurationParameterObject
                    {
                            Id = 105,
                            Name = "Records Sorted By",
                            Type = typeof(Int32),
                            Control = recordSortLookUpEdit,
                            ControlPropertyName = "EditValue",
                            Category = ConfigurationParameterCategory.Any
                    }
                };

            // This check matches the visibility rule set in the constructor, so the hidden timeout
            // control is never bound for FM3000.
            if (_moduleType!=ModuleType.FM3000)
            {
                parameterObjects.Add(new ConfigurationParameterObject
                    {
                        Id = 107,
                        Name = "Records Refresh Timeout",
                        Type = typeof (Int32),
                        Control = recRefreshTmoSpinEdit,
                        ControlPropertyName = "Value",
                        Category = ConfigurationParameterCategory.Any
                    });
            }

            ConfigurationSection = new ConfigurationSection(this, parameterObjects);
        }
    }
}
