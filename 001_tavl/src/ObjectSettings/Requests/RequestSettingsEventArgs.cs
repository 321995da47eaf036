/*
 * Event data carrying a Requests object. The type is fully qualified because Requests alone would
 * resolve to this file's namespace.
 */
using System;
using Telleza.Common;
using Telleza.Common.ObjectSettings;

namespace tavl.ObjectSettings.Requests
{
    public class RequestSettingsEventArgs : EventArgs
    {
        public Telleza.Common.ObjectSettings.Requests Requests { get; set; }
        public RequestSettingsEventArgs()
        {
        }
    }
}
