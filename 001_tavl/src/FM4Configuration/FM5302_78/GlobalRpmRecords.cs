/*
 * Builds the RPM records settings panel. The constructor first creates the designer controls, then
 * fills both drop-downs with integer-keyed choices. It then binds each editor to a numbered
 * parameter in one ConfigurationSection and finally sets the header text from resources.
 */
namespace tavl.FM4Configuration.FM5302_78 {
	using System.Collections.Generic;
	using Telleza.Common;

	public partial class GlobalRpmRecords : ConfigurationPanel
	{
		public GlobalRpmRecords()
		{
			// InitializeComponent must run first, because it creates every editor that the later
			// calls fill and bind; called earlier, those calls would find null fields.
			InitializeComponent();
			SetConfigurationControlsProperties();
            SetTorqueSystemControlsProperties();
			SetConfigurationSection();
			topLabel.Text = Properties.Resources.RpmRecords;
		}

		private void SetConfigurationSection()
		{
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
				{
					recordCreationLookUpEdit.CreateParameterObject(8162, "RecordCreation"),
					periodSpinEdit.CreateParameterObject(8164, "Period"),
					veryLowLevelSpinEdit.CreateParameterObject(8165, "VeryLowLevel"),
					lowLevelSpinEdit.CreateParameterObject(8166, "LowLevel"),
					highLevelSpinEdit.CreateParameterObject(8167, "HighLevel"),
					veryHighLevelSpinEdit.CreateParameterObject(8168, "VeryHighLevel"),
                    torqueSystemPgnLookUpEdit.CreateParameterObject(8163, "TorqueSystemPgn")
				});
		}

		private void SetConfigurationControlsProperties()
		{
            // Key 0 stands for disable and key 1 for enable; the text beside each key comes from
            // resources.
            recordCreationLookUpEdit.Initialize(new[]
					{
						new KeyValuePair<int, string>(0, Properties.Resources.Disable),
						new KeyValuePair<int, string>(1, Properties.Resources.Enable)
					});
		}

        private void SetTorqueSystemControlsProperties()
        {
            torqueSystemPgnLookUpEdit.Initialize(new[]
                    {
                        new KeyValuePair<int, string>(0, "F004"),
                        new KeyValuePair<int, string>(1, "F003")
                    });
        }
	}
}
