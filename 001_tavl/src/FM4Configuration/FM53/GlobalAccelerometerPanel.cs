/*
 * Sets up the accelerometer page of the configuration UI. The designer layout is built first, then
 * the two spin edits are configured. Both are then registered as global Int32 parameters 8112 and
 * 8113 in a ConfigurationSection bound to each control's Value property, and the heading text is
 * set last.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
   public partial class GlobalAccelerometerPanel : ConfigurationPanel
   {
      public GlobalAccelerometerPanel()
      {
         // Must run first, because the calls that follow use the spin edits it creates.
         InitializeComponent();
         SetConfigurationControlsProperties();
         SetConfigurationSection();
         topLabel.Text = Resources.Accelerometer;
      }

      private void SetConfigurationSection()
      {
         ConfigurationSection = new ConfigurationSection(this,
            new List<ConfigurationParameterObject>
            {
                  new ConfigurationParameterObject
                  {
                     // Ids tie each parameter to its control. The Name strings are passed exactly
                     // as written.
                     Id = 8112,
                     Name = @"Acceletometer Start Timeout",
                     Type = typeof(Int32),
                     Control = axlX2SpinEdit,
                     ControlPropertyName = nameof(axlX2SpinEdit.Value),
                     Category = ConfigurationParameterCategory.GlobalParameter
                  },
                  new ConfigurationParameterObject
                  {
                     Id = 8113,
                     Name = @"Accelerometer Stop Stimeout",
                     Type = typeof(Int32),
                     Control = axlX3SpinEdit,
                     ControlPropertyName = nameof(axlX3SpinEdit.Value),
                     Category = ConfigurationParameterCategory.GlobalParameter
                  }
            });
      }

      private void SetConfigurationControlsProperties()
      {
         // Both spin edits are set up here, before SetConfigurationSection binds them.
         axlX2SpinEdit.Numberize(1, 10, 1, 1);
         axlX3SpinEdit.Numberize(1, 255, 1, 200);
      }
   }
}
