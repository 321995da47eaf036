/*
 * Event data carrying a previous map name and the current map.
 */
using System;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public class MapEventArgs : EventArgs
    {
        public string LastMapName { get; set; }
        public IInterMap CurrentMap { get; set; }
    }
}
