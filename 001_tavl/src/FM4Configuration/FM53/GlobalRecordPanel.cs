/*
 * Sets up the record page, where one parameter id depends on the device modification passed in.
 * The modification constructor chains to the parameterless one for the designer layout and stores
 * the modification. It then fills the two lookup edits, sets up the two spin edits, registers four
 * global Int32 parameters and sets the heading. The id of the time-synchronization parameter is
 * chosen from the stored modification, so the field must be set before the section is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tavl.Properties;
using Telleza.Common;
using static Telleza.Common.FM53Enumerators;

namespace tavl.FM4Configuration.FM53
{
   public partial class GlobalRecordPanel : ConfigurationPanel
   {
      /// <summary>
      /// Keys are resource texts and values are enum members cast to int. The int each entry
      /// carries for FromNewest or FromOldest is therefore that member's numeric value.
      /// </summary>
      private static readonly KeyValuePair<string, int>[] RecordSortModes =
         {
            new KeyValuePair<string,int>(Resources.from_newest, (int) RecordSortMode.FromNewest),
            new KeyValuePair<string,int>(Resources.from_oldest, (int) RecordSortMode.FromOldest),
         };

      private static readonly KeyValuePair<string, int>[] DismissTsSource =
         {
            new KeyValuePair<string,int>(Resources.Disable, (int) DismissTsMode.Disable),
            new KeyValuePair<string,int>(Resources.Enable, (int) DismissTsMode.Enable),
         };

      readonly Fm53Modification _moduleTypeModification;


      /// <summary>
      /// Only builds the layout. Used on its own, it stores no modification and creates no
      /// ConfigurationSection.
      /// </summary>
      public GlobalRecordPanel()
      {
         InitializeComponent();
      }

      public GlobalRecordPanel(Fm53Modification moduleTypeModification) : this()
      {
         // Assigned before SetConfigurationSection, which reads it to pick an id.
         _moduleTypeModification = moduleTypeModification;
         SetConfigurationControlsProperties();
         SetConfigurationSection();
         topLabel.Text = Resources.Record;
      }

      private void SetConfigurationControlsProperties()
      {
         recordSortLookUpEdit.Initialize(RecordSortModes.AsEnumerable());
         recRefreshTmoSpinEdit.Numberize(0M, 259200M, 1, 5);
         networkPingSpinEdit.Numberize(0M, 30, 1, 5);
         dismissTSLookUpEdit.Initialize(DismissTsSource.AsEnumerable());
      }

      private void SetConfigurationSection()
      {
         // Fm53V2 and Fm53V4 switch this id to 8159. For example, Fm53V4 gives 8159, and any other
         // value keeps 8157.
         int dismissTsConfigurationId = 8157;
         if (_moduleTypeModification == Fm53Modification.Fm53V2 || _moduleTypeModification == Fm53Modification.Fm53V4)
         {
            dismissTsConfigurationId = 8159;
         }

         var configurationParameterObjects = new List<ConfigurationParameterObject>
         {
            new ConfigurationParameterObject
            {
               Id = 8108,
               Name = @"Records Sorted By",
               Type = typeof(Int32),
               Control = recordSortLookUpEdit,
               ControlPropertyName = nameof(recordSortLookUpEdit.EditValue),
               Category = ConfigurationParameterCategory.GlobalParameter
            },
            new ConfigurationParameterObject
            {
               Id = 8109,
               Name = @"Records Refresh Timeout",
               Type = typeof(Int32),
               Control = recRefreshTmoSpinEdit,
               ControlPropertyName = nameof(recRefreshTmoSpinEdit.Value),
               Category = ConfigurationParameterCategory.GlobalParameter
            },
            new ConfigurationParameterObject
            {
                  Id = 8155,
                  Name = @"Network Ping Timeout",
                  Type = typeof(Int32),
                  Control = networkPingSpinEdit,
                  ControlPropertyName = nameof(networkPingSpinEdit.Value),
                  Category = ConfigurationParameterCategory.GlobalParameter
               },
               new ConfigurationParameterObject
               {
                  Id = dismissTsConfigurationId,
                  Name = "Saving/Sending Without Time Synchronization",
                  Type = typeof(int),
                  Control = dismissTSLookUpEdit,
                  ControlPropertyName =nameof(dismissTSLookUpEdit.EditValue),
                  Category = ConfigurationParameterCategory.GlobalParameter
               }
         };

         // The section receives this panel and the four entries, with the last one carrying the id
         // chosen above.
         ConfigurationSection = new ConfigurationSection(this, configurationParameterObjects);
      }
   }
}
