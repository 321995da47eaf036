/*
 * Caches user parameter rows fetched from the session's service for the current user's client and
 * writes them back, as one shared instance. Each Load merges another family and subfamily into one
 * DataSet whose first table the indexer reads and writes; Save sends the whole merged set. The
 * map's last position and zoom share one WEB.CONFIG value, parsed and rebuilt by the static
 * properties.
 */
using System;
using System.Data;
using System.Globalization;
using Jalterex.Gps;

namespace tavl
{
	public sealed class ParametersData
	{
		/// <summary>
		/// Created lazily by Instance; construction loads the WEB.CONFIG parameters, so the first
		/// access calls the service.
		/// </summary>
		private static ParametersData _instance;
		private DataSet _parameters;

		/// <summary> Singleton </summary>
		private ParametersData()
		{
			LoadWebConfig();
		}

		/// <summary> Singleton property </summary>
		public static ParametersData Instance
		{
			get
			{
				if (_instance != null)
				{
					return _instance;
				}
				// The unlocked read skips locking once the instance exists, and the recheck inside
				// the lock keeps two threads from each building one.
				lock (typeof(ParametersData))
				{
					return _instance ?? (_instance = new ParametersData());
				}
			}
		}

		/// <summary> Loadas params from DB </summary>
		public DataSet Load(short family, string subfamily)
		{
			// Loads parameters from database
			DataSet data = SessionData.Service.GetParameters(SessionData.ClientContext.User.Client, family, subfamily);
			// The first fetch becomes the store and later fetches merge into it, but only the
			// newly fetched set is returned.
			if (_parameters == null)
			{
				_parameters = data;
			}
			else
			{
				_parameters.Merge(data);
			}
			return data;
		}

		/// <summary> Saves parameters </summary>
		public void Save()
		{
			if (_parameters == null)
			{
				return;
			}
			SessionData.Service.SaveParameters(SessionData.ClientContext.User.Client, _parameters);
		}

		/// <summary> Saves parameters to database asynchronously </summary>
		public void SaveAsynch()
		{
			if (_parameters == null)
			{
				return;
			}
			SessionData.Service.SaveParametersAsync(SessionData.ClientContext.User.Client, _parameters, new UserState());
		}

		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public string this[short family, string subfamily, string name]
		{
			get
			{
				if (_parameters == null)
				{
					return null;
				}
				DataTable table = _parameters.Tables[0];
				// Family is a number and goes in unquoted; quotes in the name and subfamily are
				// doubled so they stay inside the filter literals. Only the first match is used,
				// and a DBNull value comes back as an empty string.
				DataRow[] rows = table.Select(String.Format("Name = '{0}' AND Family = {1} AND Subfamily = '{2}'", EscapeFilterValue(name), family, EscapeFilterValue(subfamily)));
				if (rows == null || rows.Length == 0)
				{
					return null;
				}
				return (rows[0]["ParamValue"] ?? String.Empty).ToString();
			}
			set
			{
				if (_parameters == null)
				{
					return;
				}
				DataTable table = _parameters.Tables[0];
				DataRow[] rows = table.Select(String.Format("Name = '{0}' AND Family = {1} AND Subfamily = '{2}'", EscapeFilterValue(name), family, EscapeFilterValue(subfamily)));
				// With no match a new row is added; ClientId is filled only for a positive client
				// number, otherwise it keeps the column default.
				if (rows == null || rows.Length == 0)
				{
					DataRow newRow = table.NewRow();
					newRow["Name"] = name;
					newRow["ParamValue"] = value;
					newRow["LoginId"] = SessionData.ClientContext.User.Id;
					newRow["Family"] = family;
					newRow["Subfamily"] = subfamily;
					newRow["Type"] = String.Empty;
					newRow["Comment"] = String.Empty;

					int client = SessionData.ClientContext.User.Client;
					if (client > 0)
					{
						newRow["ClientId"] = client;
					}

					table.Rows.Add(newRow);
					return;
				}
				rows[0]["ParamValue"] = value;
			}
		}

		/// <summary> Loads Web Browser related parameters. Does nothing if the parameters are already loaded. </summary>
		public void LoadWebConfig()
		{
			// Skips the fetch when family 3 WEB.CONFIG rows are already loaded, so repeated calls
			// cost no service call.
			if (_parameters != null)
			{
				DataRow[] rows = _parameters.Tables[0].Select(String.Format("Family = {0} AND Subfamily = '{1}'", 3, "WEB.CONFIG"));
				if (rows != null && rows.Length > 0)
				{
					return;
				}
			}
			Load(3, "WEB.CONFIG");
		}

		private string MapLastLocation
		{
			get
			{
				return this[3, "WEB.CONFIG", "MapLastLocation"];
			}
			set
			{
				this[3, "WEB.CONFIG", "MapLastLocation"] = value;
			}
		}

		public static IGpsLocation LastMapLocation
		{
			get
			{
				IGpsLocation lastMapLocation;
				int zoom;

				if (Instance.TryGetLastMapLocation(out lastMapLocation, out zoom))
				{
					return lastMapLocation;
				}
				return new GpsLocation(0, 0);
			}
			set
			{
				if (value == null)
				{
					return;
				}
				// Keeps the stored zoom: latitude, longitude and zoom are joined with commas in
				// invariant culture, so decimals use a dot and do not collide with the separator.
				Instance.MapLastLocation = String.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", value.Lat, value.Long, LastMapZoomLevel);
			}
		}

		public static int LastMapZoomLevel
		{
			get
			{
				IGpsLocation lastMapLocation;
				int zoom;

				if (Instance.TryGetLastMapLocation(out lastMapLocation, out zoom))
				{
					return zoom;
				}
				return 3;
			}
			set
			{
				// A negative zoom is stored as 3, the same fallback the getter returns.
				if (value < 0)
				{
					value = 3;
				}
				IGpsLocation location = LastMapLocation;
				Instance.MapLastLocation = String.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", location.Lat, location.Long, value);
			}
		}

		public bool TryGetLastMapLocation(out IGpsLocation location, out int zoom)
		{
			double latitude;
			double longitude;
			if (!TryGetLastMapLocation(out latitude, out longitude, out zoom))
			{
				location = null;
				return false;
			}
			location = new GpsLocation(latitude, longitude);
			return true;
		}

		public bool TryGetLastMapLocation(out double latitude, out double longitude, out int zoom)
		{
			// Values returned when the text is empty; a check that fails later leaves values
			// parsed before it in place.
			latitude = double.NaN;
			longitude = double.NaN;
			zoom = -1;

			string lastMapLocation = MapLastLocation;
			if (String.IsNullOrEmpty(lastMapLocation))
			{
				return false;
			}
			// Example: "10.5,-20.25,7" gives true with latitude 10.5, longitude -20.25 and zoom 7;
			// text written with comma decimals splits into more than three parts and fails.
			string[] data = lastMapLocation.Split(',');

			if (data == null || data.Length != 3)
			{
				return false;
			}

			if (!Double.TryParse(data[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
			{
				return false;
			}
			// Latitude must lie in -90..90, longitude in -180..180 and zoom must not be negative,
			// else the result is false.
			if (latitude < -90 || latitude > 90)
			{
				return false;
			}

			if (!Double.TryParse(data[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
			{
				return false;
			}
			if (longitude < -180 || longitude > 180)
			{
				return false;
			}

			if (!Int32.TryParse(data[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out zoom))
			{
				return false;
			}
			if (zoom < 0)
			{
				return false;
			}

			return true;
		}
	}
}
