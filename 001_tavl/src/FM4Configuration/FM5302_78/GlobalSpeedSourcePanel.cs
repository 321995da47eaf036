/*
 * Builds the speed source panel, where one drop-down offers three integer-keyed choices. A
 * hand-built parameter object binds that drop-down to a single global parameter, whose value is
 * taken from the editor's EditValue as an int.
 */
namespace tavl.FM4Configuration.FM5302_78 {
	using System.Collections.Generic;
	using Telleza.Common;
	
	public partial class GlobalSpeedSourcePanel : ConfigurationPanel
	{
		public GlobalSpeedSourcePanel()
		{
			InitializeComponent();
			SetConfigurationControlsProperties();
			SetConfigurationSection();
			topLabel.Text = Properties.Resources.SpeedSource;
		}


		private void SetConfigurationSection()
		{
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
				{
					new ConfigurationParameterObject
						{
							// The control property is named here as a string, so replacing or
							// renaming the editor means changing Control and this text together.
							Id = 8161,
							Name = "Speed Source",
							Type = typeof(int),
							Control = speedSourceLookUpEdit,
							ControlPropertyName = "EditValue",
							Category = ConfigurationParameterCategory.Global
						},
				});
		}

		private void SetConfigurationControlsProperties()
		{
			// The int keys are the values this editor holds; the labels only change what is shown.
			speedSourceLookUpEdit.Initialize(new[]
					{
						new KeyValuePair<int, string>(0, Properties.Resources.Can),
						new KeyValuePair<int, string>(1, Properties.Resources.Kline),
						new KeyValuePair<int, string>(2, Properties.Resources.GPSLabel)
					});
		}
	}
}
