/*
 * Maps five numeric input controls on a configuration panel to numbered, named device parameters.
 * The constructor builds the controls, then applies extra control settings, then registers them
 * all as one configuration section. Each control's value is read and written through its Text
 * property as a string.
 */
namespace tavl.FM4Configuration
{
	public partial class AccelerometerPanel : ConfigurationPanel
	{
		private const int AXLLEVELX_PROP_ID = 1281;
		private const string AXLLEVELX_PROP_NAME = "AxlLevelX";
		private const int AXLLEVELY_PROP_ID = 1282;
		private const string AXLLEVELY_PROP_NAME = "AxlLevelY";
		private const int AXLLEVELZ_PROP_ID = 1283;
		private const string AXLLEVELZ_PROP_NAME = "AxlLEvelZ";
		private const int AXLPAR1_PROP_ID = 1284;
		private const string AXLPAR1_PROP_NAME = "AxlPar1";
		private const int AXLPAR2_PROP_ID = 1285;
		private const string AXLPAR2_PROP_NAME = "AxlPar2";

		public AccelerometerPanel()
		{
			// This must run first, because both later steps use control fields that are null until
			// it creates them.
			InitializeComponent();
			SetConfigurationControlsProperties();
			SetConfigurationSection();
		}

		/// <summary>
		/// Empty: control ranges come from InitializeComponent, which sets 0–180 for the three
		/// level controls, 1–6000 for par1 and 1–36000 for par2.
		/// </summary>
		private void SetConfigurationControlsProperties()
		{
		}

		private void SetConfigurationSection()
		{
			// Each entry ties one control to its ID and name in the AVLData category; for example,
			// levelXNumericUpDown becomes parameter 1281 "AxlLevelX".
			ConfigurationSection = new ConfigurationSection(this,
				new System.Collections.Generic.List<ConfigurationParameterObject>()
				{
					levelXNumericUpDown.CreateParameterObject(AXLLEVELX_PROP_ID, AXLLEVELX_PROP_NAME,
						Telleza.Common.ConfigurationParameterCategory.AVLData, typeof(string), "Text"),
					levelYNumericUpDown.CreateParameterObject(AXLLEVELY_PROP_ID, AXLLEVELY_PROP_NAME,
						Telleza.Common.ConfigurationParameterCategory.AVLData, typeof(string), "Text"),
					levelZNumericUpDown.CreateParameterObject(AXLLEVELZ_PROP_ID, AXLLEVELZ_PROP_NAME,
						Telleza.Common.ConfigurationParameterCategory.AVLData, typeof(string), "Text"),
					par1NumericUpDown.CreateParameterObject(AXLPAR1_PROP_ID, AXLPAR1_PROP_NAME,
						Telleza.Common.ConfigurationParameterCategory.AVLData, typeof(string), "Text"),
					par2NumericUpDown.CreateParameterObject(AXLPAR2_PROP_ID, AXLPAR2_PROP_NAME,
						Telleza.Common.ConfigurationParameterCategory.AVLData, typeof(string), "Text"),
				}, true);
		}
	}
}
