using System.Collections.Generic;
using System.Linq;
using tavl.Properties;

namespace tavl.Warnings
{
	/// <summary>
	/// Details of a geofence warning: the common details and the zone with the object's state in
	/// it.
	/// </summary>
	public class WarningConsoleGeofenceDetailsPanel : WarningConsoleDetailsPanel
	{
		protected override IEnumerable<KeyValuePair<string, string>> Fields
		{
			get
			{
				return base.Fields.Concat(new[]
				{
					new KeyValuePair<string, string>("Name", Resources.Name),
					new KeyValuePair<string, string>("ZoneState", Resources.Status)
				});
			}
		}
	}
}
