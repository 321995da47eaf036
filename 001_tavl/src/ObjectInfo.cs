/*
 * Builds a snapshot of one tracked object from a data row, then derives its state and its distance
 * from another snapshot. Each field is read only when the row's table has that column, so one
 * class fits queries that return different column sets. State is not stored: it is recomputed from
 * Speed, Date and EngineOn on every read.
 */
using System;
using System.Data;
using Telleza.Common;
using Jalterex.Gps;

namespace tavl
{
	public sealed class ObjectInfo
	{
		public ObjectInfo()
		{
		}

		/// <summary>
		/// A null row throws ArgumentNullException; a column the table lacks leaves its property at
		/// the type default, such as null, zero or false.
		/// </summary>
		public ObjectInfo(DataRow row): this()
		{
			if (row == null)
			{
				throw new ArgumentNullException("row");
			}
			var columns = row.Table.Columns;

			if (columns.Contains("Number"))
			{
				Number = Convert.ToString(row["Number"]);
			}
			if (columns.Contains("DateTime"))
			{
				Date = Convert.ToDateTime(row["DateTime"]);
			}
			if (columns.Contains("Speed"))
			{
				Speed = Convert.ToInt32(row["Speed"]);
			}
			if (columns.Contains("RFID"))
			{
				RFID = Convert.ToString(row["RFID"]);
			}
			// Location is set only when X, Y and Altitude all exist; Y goes in as the first
			// argument and X as the second.
			if (columns.Contains("X") && columns.Contains("Y") && columns.Contains("Altitude"))
			{
				Location = new GpsLocation(Convert.ToDouble(row["Y"]), Convert.ToDouble(row["X"]), Convert.ToInt32(row["Altitude"]), null);
			}
			if (columns.Contains("EngineOn"))
			{
				// A DBNull engine flag counts as off instead of reaching Convert.ToBoolean.
				EngineOn = (row["EngineOn"] != DBNull.Value && Convert.ToBoolean(row["EngineOn"]));
			}
		}

		/// <summary> Object ID </summary>
		public string Number
		{
			get;
			set;
		}

		/// <summary> Object's last record time </summary>
		public DateTime Date
		{
			get;
			set;
		}

		/// <summary> Object's speed </summary>
		public int Speed
		{
			get;
			set;
		}

		/// <summary> Object's last rfid code </summary>
		public string RFID
		{
			get;
			set;
		}

		/// <summary> Object's last location </summary>
		public IGpsLocation Location
		{
			get;
			set;
		}

		public ObjectState State
		{
			get 
			{
				return ObjectMessages.GetState(Speed, Date, EngineOn);
			}
		}

		/// <summary> Engine On/Off status </summary>
		public bool EngineOn
		{
			get;
			set;
		}

		/// <summary>
		/// Equals is not overridden here, so only the same instance gives zero; any other pair
		/// needs both Location values set.
		/// </summary>
		public double Distance(ObjectInfo objInfo)
		{
			return this.Equals(objInfo) ? 0 : Distance(this, objInfo);
		}

		/// <summary>
		/// Longitude is passed before latitude for each point.
		/// </summary>
		public static double Distance(ObjectInfo objInfo1, ObjectInfo objInfo2)
		{
			return GpsUtil.Distance(objInfo1.Location.Long, objInfo1.Location.Lat, objInfo2.Location.Long, objInfo2.Location.Lat);
		}
	}
}
