/*
 * Event data carrying a Settings object, which is set after construction.
 */
using System;
using Telleza.Common.ObjectSettings;

namespace tavl.ObjectSettings
{
    public class SettingsEventArgs : EventArgs
    {
        public Settings Settings { get; set; }

        public SettingsEventArgs()
        {
        }
    }
}
