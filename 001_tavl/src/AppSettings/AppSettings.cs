/*
 * Holds a list of settings copied from the given sequence; null gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace tavl.AppSettings
{
    public class AppSettings
    {
        public AppSettings(IEnumerable<Setting> settings)
        {
            this.Settings = settings == null ? new List<Setting>() : settings.ToList();
        }

        public List<Setting> Settings { get; private set; }
    }
}
