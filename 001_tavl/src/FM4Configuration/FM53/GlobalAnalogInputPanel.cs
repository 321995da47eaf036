/*
 * Sets up the analog-input page. After the designer layout is built, each of the two lookup edits
 * is filled from a two-entry list pairing numeric keys 0 and 1 with voltage-range resource texts.
 * Ids 8105 and 8106 are then registered as global Int32 parameters bound to each control's
 * EditValue, and the heading text is set last.
 */
using System;
using System.Collections.Generic;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
   public partial class GlobalAnalogInputPanel : ConfigurationPanel
   {
      /// <summary>
      /// Ains and Ains2 hold equal pairs but are distinct array instances, one per lookup edit.
      /// These pairs put the int first and the text second, the reverse of GlobalRecordPanel's
      /// lists.
      /// </summary>
      private static readonly KeyValuePair<int, string>[] Ains = {new KeyValuePair<int, string>(0, Resources.TenVolts), new KeyValuePair<int, string>(1, Resources.ThirtyVolts)};
      private static readonly KeyValuePair<int, string>[] Ains2 = { new KeyValuePair<int, string>(0, Resources.TenVolts), new KeyValuePair<int, string>(1, Resources.ThirtyVolts) };

      public GlobalAnalogInputPanel()
      {
         InitializeComponent();
         SetConfigurationControlsProperties();
         SetConfigurationSection();
         topLabel.Text = Resources.AnalogInput;
      }

      private void SetConfigurationSection()
      {
         ConfigurationSection = new ConfigurationSection(this,
            new List<ConfigurationParameterObject>
            {
               new ConfigurationParameterObject
               {
                  Id = 8105,
                  Name = @"Analog Input 1-2 Values",
                  Type = typeof(Int32),
                  Control = ain12LookUpEdit,
                  ControlPropertyName = nameof(ain12LookUpEdit.EditValue),
                  Category = ConfigurationParameterCategory.GlobalParameter
               },
               new ConfigurationParameterObject
               {
                  Id = 8106,
                  Name = @"Analog Input 3-4 Values",
                  Type = typeof(Int32),
                  Control = ain34LookUpEdit,
                  ControlPropertyName = nameof(ain34LookUpEdit.EditValue),
                  Category = ConfigurationParameterCategory.GlobalParameter
               }
            });
      }

      private void SetConfigurationControlsProperties()
      {
         // Runs before SetConfigurationSection, so both edits are filled before they are bound.
         ain12LookUpEdit.Initialize(Ains);
         ain34LookUpEdit.Initialize(Ains2);
      }
   }
}
