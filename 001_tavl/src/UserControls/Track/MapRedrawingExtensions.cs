using System;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    /// <summary>
    /// Suppresses map redrawing for the span of a using block and restores the earlier state when
    /// the block ends, so nested regions keep the outer one's suppression.
    /// </summary>
    public static class MapRedrawingExtensions
    {
        public static IDisposable SuppressMapRedrawingRegion(this MapsManager mapsManager)
        {
            return new Region(value => mapsManager.SuppressMapRedrawing = value, mapsManager.SuppressMapRedrawing);
        }

        public static IDisposable SuppressMapRedrawingRegion(this IInterMap map)
        {
            return new Region(value => map.SuppressMapRedrawing = value, map.SuppressMapRedrawing);
        }

        private sealed class Region : IDisposable
        {
            private readonly Action<bool> _set;
            private readonly bool _previous;

            public Region(Action<bool> set, bool previous)
            {
                _set = set;
                _previous = previous;
                _set(true);
            }

            public void Dispose()
            {
                _set(_previous);
            }
        }
    }
}
