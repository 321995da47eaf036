/*
 * Builds the legend data for the track-coloring window: one TrackColoringGroup per
 * TrackColoringType value the current user's rights allow, each holding the colors and texts that
 * type draws with. Get walks the enum, filters it through AllowedType, and fills each group's
 * name, checked state and entries. Speed entries use fixed colors; the other types read the
 * current AppConfig line colors. The result is a deferred query, so rights, config and resources
 * are read when it is enumerated, not when Get is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Media;
using tavl.Filtering;
using tavl.Mapping;
using tavl.Properties;
using Color = System.Windows.Media.Color;

namespace tavl.UserControls.Track
{
    /// <summary>
    /// One selectable coloring mode in the legend. IsChecked is true for the mode currently stored
    /// in AppConfig.
    /// </summary>
    public class TrackColoringGroup
    {
        public string Name { get; set; }
        public TrackColoringType Type { get; set; }
        public bool IsChecked { get; set; }
        public IList<TrackColoringEntry> Entries { get; set; }
    }

    /// <summary>
    /// A single legend row: a swatch color with its title and description text.
    /// </summary>
    public class TrackColoringEntry
    {
        public Color Color { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public static class TrackColoringSources
    {
        public static IEnumerable<TrackColoringGroup> Get()
        {
            // Looks up group names by string key from the Resources type.
            var resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Resources));

            // Nothing here runs until the result is enumerated. Each enumeration creates new group
            // objects and reads rights and config again, so callers needing a stable list must
            // materialize it, as TrackColoringViewModel does with ToList.
            var groups = (from TrackColoringType coloringType in Enum.GetValues(typeof(TrackColoringType))
                          where AllowedType(coloringType)
                          select new TrackColoringGroup
                          {
                              // The resource key is the enum member's name.
                              // ResourceManager.GetString returns null for a key it cannot find,
                              // which would leave Name null.
                              Name = resourceManager.GetString(coloringType == TrackColoringType.Default ? "Default" : coloringType.ToString()),
                              Type = coloringType,
                              IsChecked = AppConfig.Default.TrackColoringType == coloringType,
                              Entries = GetEntriesByType(coloringType)
                          });

            return groups;
        }

        /// <summary>
        /// Speed uses five fixed colors ordered from slowest to fastest. The other branches read
        /// the configured colors at call time, so a group built before a config change keeps the
        /// old colors until it is rebuilt. Any type without its own case, including Default, gets
        /// the map line and graph highlight colors.
        /// </summary>
        private static IList<TrackColoringEntry> GetEntriesByType(TrackColoringType type)
        {
            var config = AppConfig.Default;

            switch (type)
            {
                case TrackColoringType.Speed:
                    return new List<TrackColoringEntry>
                           {
                               new TrackColoringEntry
                               {
                                   Color = Colors.DeepSkyBlue,
                                   Title = Resources.TrackSpeedVerySlowDisplayName,
                                   Description = Resources.TrackSpeedVerySlowDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = Colors.DodgerBlue,
                                   Title = Resources.TrackSpeedSlowDisplayName,
                                   Description = Resources.TrackSpeedSlowDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = Colors.Blue,
                                   Title = Resources.TrackSpeedNormalDisplayName,
                                   Description = Resources.TrackSpeedNormalDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = Colors.Purple,
                                   Title = Resources.TrackSpeedFastDisplayName,
                                   Description = Resources.TrackSpeedFastDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = Colors.Crimson,
                                   Title = Resources.TrackSpeedVeryFastDisplayName,
                                   Description = Resources.TrackSpeedVeryFastDescription
                               },
                           };
                case TrackColoringType.ObjectActivity:
                    return new List<TrackColoringEntry>
                           {
                               new TrackColoringEntry
                               {
                                   Color = config.SpreadingLineColor.ToMediaColor(),
                                   Title = Resources.ObjectActivitySpreadingLineColorDisplayName,
                                   Description = Resources.AppConfigSpreadingLineColorDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = config.ShovelingLineColor.ToMediaColor(),
                                   Title = Resources.ObjectActivityShovelingLineColorDisplayName,
                                   Description = Resources.AppConfigShovelingLineColorDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = config.CheckingLineColor.ToMediaColor(),
                                   Title = Resources.ObjectActivityCheckingLineColorDisplayName,
                                   Description = Resources.AppConfigCheckingLineColorDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = config.SpreadingAndShovelingLineColor.ToMediaColor(),
                                   Title = Resources.ObjectActivitySpreadingAndShovelintLineColorDisplayName,
                                   Description = Resources.AppConfigSpreadingAndShovelingLineColorDescription
                               },
                           };
                // Spreader shows a single entry, identical to the first ObjectActivity entry.
                case TrackColoringType.Spreader:
                    return new List<TrackColoringEntry>
                           {
                               new TrackColoringEntry
                               {
                                   Color = config.SpreadingLineColor.ToMediaColor(),
                                   Title = Resources.ObjectActivitySpreadingLineColorDisplayName,
                                   Description = Resources.AppConfigSpreadingLineColorDescription
                               }
                           };
                case TrackColoringType.Rewind:
                    return new List<TrackColoringEntry>
                           {
                               new TrackColoringEntry
                               {
                                   Color = config.RewindLineColor.ToMediaColor(),
                                   Title = Resources.Rewind,
                                   Description = Resources.AppConfigRewindLineWidthDescription
                               }
                           };
                default:
                    return new List<TrackColoringEntry>
                           {
                               new TrackColoringEntry
                               {
                                   Color = config.MapLineColor.ToMediaColor(),
                                   Title = Resources.AppConfigMapLineColorDisplayName,
                                   Description = Resources.AppConfigMapLineColorDescription
                               },
                               new TrackColoringEntry
                               {
                                   Color = AppConfig.Default.GraphHighlightColor.ToMediaColor(),
                                   Title = Resources.AppConfigGraphHighlightMapLineColorDisplayName,
                                   Description = Resources.AppConfigGraphHighlightMapLineColorDescription
                               }
                           };
            }
        }

        /// <summary>
        /// Only ObjectActivity, Speed and Spreader are gated, each by a separate right on the
        /// current UserRights instance; Speed depends on the eco-driving right. Every other enum
        /// value is allowed.
        /// </summary>
        public static bool AllowedType(TrackColoringType type)
        {
            switch (type)
            {
                case TrackColoringType.ObjectActivity:
                    return Telleza.Common.UserRights.GetInstance().CanUseObjectActivityReports();
                case TrackColoringType.Speed:
                    return Telleza.Common.UserRights.GetInstance().CanUseEcoDriving();
                case TrackColoringType.Spreader:
                    return Telleza.Common.UserRights.GetInstance().CanUseSpreader();
            }
            return true;
        }
    }
}
