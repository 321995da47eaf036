using System;
using System.Collections.Generic;
using Telleza.Common;
using Telleza.Common.ObjectSettings;

namespace tavl.ObjectSettings
{
    /// <summary>
    /// Carries the settings received for one object, with the object and its data sources.
    /// </summary>
    public class ObjectSettingEventArgs : EventArgs
    {
        public int ObjectId { get; set; }
        public string Number { get; set; }
        public ModuleType ModuleType { get; set; }
        public IList<ObjectDataSource> DataSources { get; set; }
        public Settings Settings { get; set; }
    }
}
