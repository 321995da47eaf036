/*
 * Event data pairing an eco-driving entry with a row index.
 */
using System;
using Telleza.Common;
using Telleza.Common.ObjectSettings.EcoDriving;

namespace tavl.ObjectSettings.EcoDriving
{
    public class EcoDrivingSettingEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public EcoDrivingEntry EcoDrivingSettingEntry { get; set; }
    }
}
