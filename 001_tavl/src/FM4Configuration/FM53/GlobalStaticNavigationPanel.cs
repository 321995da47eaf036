/*
 * Builds the static navigation page with one parameter, 8107, bound to a lookup that offers code 0
 * for disabled and code 1 for enabled.
 */
using System.Collections.Generic;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
  public partial class GlobalStaticNavigationPanel : ConfigurationPanel
  {
    /// <summary>
    /// Label first, stored code second; code 1 carries the label marked as the default.
    /// </summary>
    static readonly KeyValuePair<string, int>[] BooleanValues =
    {
      new KeyValuePair<string, int>(Properties.Resources.Disabled, 0),
      new KeyValuePair<string, int>(Properties.Resources.EnabledDefault, 1)
    };

    /// <summary>
    /// The lookup is filled before the section binds parameter 8107 to it.
    /// </summary>
    public GlobalStaticNavigationPanel()
    {
      InitializeComponent();

      SetConfigurationControlsProperties();
      SetConfigurationSection();

      topLabel.Text = Properties.Resources.StaticNavigation;
    }

    void SetConfigurationControlsProperties()
    {
      staticNavigationLookUpEdit.Initialize(BooleanValues, null);
    }

    /// <summary>
    /// Binds 8107 to the lookup's EditValue, so the value tied to the parameter is the selected
    /// code, 0 or 1.
    /// </summary>
    void SetConfigurationSection()
    {
      ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
        {
          new ConfigurationParameterObject { Id = 8107, Name = "Static Navigation Status", Type = typeof (int), Control = staticNavigationLookUpEdit, ControlPropertyName = "EditValue",
          Category = ConfigurationParameterCategory.SerialConnection}
        }, false);
    }
  }
}
