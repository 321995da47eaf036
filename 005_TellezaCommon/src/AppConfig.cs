/*
 * Holds the settings for track filtering and stop handling, together with the measurement system
 * used for display. The parameterless constructor fills in the defaults. The full constructor
 * chains to it and then overwrites every property, so both paths leave each setting assigned. The
 * display units converter lives in one static field shared by every instance and is built lazily
 * from the measurement system of whichever instance reads it first.
 */
using Jalterex.Globalization;

// ReSharper disable once CheckNamespace

namespace Telleza.Common
{
    public class AppConfig
        {
            /// <summary>
            /// Static, so one instance's assignment or lazy creation is seen by every AppConfig
            /// object.
            /// </summary>
            private static DisplayUnitsConverter _displayUnitsConverter;
            public AppConfig()
            {
                MeasurementSystem = MeasurementSystem.Metric;
                MaxSpeedInTrack = -1;
                MinSatellitesInTrack = -1;
                MinDistanceInTrackWhenEngineOff = -1;
                MinDistanceInTrack = -1;
                RemoveFollowingStops = false;
                StopSpeed = 0;
                SkipCasualJumpDistanceWhenIgnitionOff = 0.3;
                TrackFilterEnabled = true;
            }

            public AppConfig(bool excludeEngineOffPoints, double minDistanceInTrack, double minDistanceInTrackWhenEngineOff, int minSatellitesInTrack, int maxSpeedInTrack, MeasurementSystem measurementSystem, bool removeFollowingStops, int stopSpeed, double skipCasualJumpDistanceWhenIgnitionOff, bool trackFilterEnabled) : this()
            {
                ExcludeEngineOffPoints = excludeEngineOffPoints;
                MinDistanceInTrack = minDistanceInTrack;
                MinDistanceInTrackWhenEngineOff = minDistanceInTrackWhenEngineOff;
                MinSatellitesInTrack = minSatellitesInTrack;
                MaxSpeedInTrack = maxSpeedInTrack;
                MeasurementSystem = measurementSystem;
                RemoveFollowingStops = removeFollowingStops;
                StopSpeed = stopSpeed;
                SkipCasualJumpDistanceWhenIgnitionOff = skipCasualJumpDistanceWhenIgnitionOff;
                TrackFilterEnabled = trackFilterEnabled;
            }

            /// <summary>
            /// Only the full constructor assigns this, so after the parameterless constructor it
            /// keeps the language default of false.
            /// </summary>
            public bool ExcludeEngineOffPoints { get; set; }

            public double MinDistanceInTrack { get; set; }

            public double MinDistanceInTrackWhenEngineOff { get; set; }

            public int MinSatellitesInTrack { get; set; }

            public int MaxSpeedInTrack { get; set; }

            public MeasurementSystem MeasurementSystem { get; set; }

            /// <summary>
            /// Singleton-like display units converter object for different measurement systems
            /// </summary>
            public DisplayUnitsConverter CurrentDisplayUnitsConverter
            {
                get
                {
                    // Built once from MeasurementSystem on first read. Changing MeasurementSystem
                    // later keeps the old converter until the setter replaces it; assigning null
                    // makes the next read rebuild it.
                    return _displayUnitsConverter ?? (_displayUnitsConverter = new DisplayUnitsConverter(MeasurementSystem));
                }
                set
                {
                    _displayUnitsConverter = value;
                }
            }

            public bool RemoveFollowingStops { get; set; }

            public int StopSpeed { get; set; }

            public double SkipCasualJumpDistanceWhenIgnitionOff { get; set; }

            public bool TrackFilterEnabled { get; set; }
        }
}
