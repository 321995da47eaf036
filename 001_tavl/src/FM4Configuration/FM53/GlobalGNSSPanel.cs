/*
 * Builds the GNSS page, which saves one parameter, 8116, bound to the satellite-system lookup.
 * That lookup offers the five codes 0 to 4 under localized names.
 */
using System.Collections.Generic;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
  public partial class GlobalGNSSPanel : ConfigurationPanel
  {
    /// <summary>
    /// Each pair holds the label first and the stored code second, the reverse of the COM1 panel's
    /// lists.
    /// </summary>
    static readonly KeyValuePair<string, int>[] SatteliteSystems =
    {
      new KeyValuePair<string, int>(Properties.Resources.GNSS_0, 0),
      new KeyValuePair<string, int>(Properties.Resources.GNSS_1, 1),
      new KeyValuePair<string, int>(Properties.Resources.GNSS_2, 2),
      new KeyValuePair<string, int>(Properties.Resources.GNSS_3, 3),
      new KeyValuePair<string, int>(Properties.Resources.GNSS_4, 4)
    };

    /// <summary>
    /// The lookup is filled before the section binds it to parameter 8116.
    /// </summary>
    public GlobalGNSSPanel()
    {
      InitializeComponent();

      SetConfigurationControlsProperties();
      SetConfigurationSection();

      topLabel.Text = Properties.Resources.GNSS;
    }

    void SetConfigurationSection()
    {
      ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
        {
          new ConfigurationParameterObject { Id = 8116, Name = "GNSS Status", Type = typeof (int), Control = gnssSatteliteSystemLookUpEdit, ControlPropertyName = "EditValue",
            Category = ConfigurationParameterCategory.SerialConnection}
        }, false);
    }

    /// <summary>
    /// Passes null as Initialize's second argument, where the COM1 panel passes fixed starting
    /// values.
    /// </summary>
    void SetConfigurationControlsProperties()
    {
      gnssSatteliteSystemLookUpEdit.Initialize(SatteliteSystems, null);
    }
  }
}
