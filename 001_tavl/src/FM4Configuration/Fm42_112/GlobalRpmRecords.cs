/*
 * Sets up the RPM-records configuration panel. After the designer code creates the controls, it
 * fills the two look-up editors with their choices, binds seven editors to configuration parameter
 * ids 114 to 120 in the Fm42_112 category, and sets the heading text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;


namespace tavl.FM4Configuration.Fm42_112
{
    public partial class GlobalRpmRecords : ConfigurationPanel
    {
        public GlobalRpmRecords()
        {
            // Must run first, because the calls after it use the controls it creates.
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetTorqueSystemControlsProperties();
            SetConfigurationSection();
            topLabel.Text = Resources.RpmRecords;
        }

        private void SetConfigurationSection()
        {
            // Ids run in order from 114 for record creation through 119 for the very-high level,
            // ending at 120 for the torque system PGN; the string beside each id is that
            // parameter's name.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                {
                    recordCreationLookUpEdit.CreateParameterObject(114, "RecordCreation", ConfigurationParameterCategory.Fm42_112),
                    periodSpinEdit.CreateParameterObject(115, "Period", ConfigurationParameterCategory.Fm42_112),
                    veryLowLevelSpinEdit.CreateParameterObject(116, "VeryLowLevel", ConfigurationParameterCategory.Fm42_112),
                    lowLevelSpinEdit.CreateParameterObject(117, "LowLevel", ConfigurationParameterCategory.Fm42_112),
                    highLevelSpinEdit.CreateParameterObject(118, "HighLevel", ConfigurationParameterCategory.Fm42_112),
                    veryHighLevelSpinEdit.CreateParameterObject(119, "VeryHighLevel", ConfigurationParameterCategory.Fm42_112),
                    torqueSystemPgnLookUpEdit.CreateParameterObject(120, "TorqueSystemPgn", ConfigurationParameterCategory.Fm42_112)
                }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            recordCreationLookUpEdit.Initialize(new[]
                {
                    new KeyValuePair<int, string>(0, Resources.Disable),
                    new KeyValuePair<int, string>(1, Resources.Enable)
                });
        }

        private void SetTorqueSystemControlsProperties()
        {
            // Key 0 is paired with the label F004 and key 1 with F003.
            torqueSystemPgnLookUpEdit.Initialize(new[]
                {
                    new KeyValuePair<int, string>(0, "F004"),
                    new KeyValuePair<int, string>(1, "F003"),
                });
        }
    }
}
