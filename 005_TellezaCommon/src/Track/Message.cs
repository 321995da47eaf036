/*
 * XML-serializable track messages and their data items use short attribute names, together with a
 * delta scheme. Distinction reduces a message to what changed since the previous one, and Merge
 * rebuilds a full message by filling absent parts from the previous message. Scalars are held as
 * strings, where null means absent, and typed properties convert through XmlConvert. Flag packs a
 * meaning byte and an int into one double.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Telleza.Common.Track
{
	public class TMessage
	{
		[XmlAttribute("ID")]
		public long Id;
		/// <summary>
		/// These fields are string-backed so that null marks an absent value. XmlSerializer writes
		/// no attribute for null, which keeps deltas short, and Merge reads null as "take the
		/// previous value".
		/// </summary>
		[XmlAttribute("VA")]
		public string _vectorAngle;
		[XmlAttribute("VS")]
		public string _vectorSpeed;
		[XmlAttribute("A")]
		public string _altitude;
		[XmlAttribute("GT")]
		public DateTime GpsTime;
		[XmlAttribute("X")]
		public string _x;
		[XmlAttribute("Y")]
		public string _y;
		[XmlAttribute("VL")]
		public string _visibleSatelites;
		[XmlAttribute("F")]
		public string _flag;
		[XmlArray("D"), XmlArrayItem(ElementName = "I")]
		public TData[] Data;
		/// <summary>
		/// Distinction sets this to "1" on the current message when its data sources differ from
		/// the previous one's. Merge then leaves current.Data as it is.
		/// </summary>
		[XmlAttribute]
		public string SYS_NewGr = null;

		/// <summary>
		/// Mutates current in place: each null scalar takes previous's value, so a delta with only
		/// X set regains Y, altitude and the rest. Id and GpsTime are left untouched.
		/// </summary>
		internal static void Merge(TMessage previous, TMessage current)
		{
			if (current._altitude == null)
			{
				current._altitude = previous._altitude;
			}
			if (current._vectorAngle == null)
			{
				current._vectorAngle = previous._vectorAngle;
			}
			if (current._vectorSpeed == null)
			{
				current._vectorSpeed = previous._vectorSpeed;
			}
			if (current._x == null)
			{
				current._x = previous._x;
			}
			if (current._y == null)
			{
				current._y = previous._y;
			}
			if (current._flag == null)
			{
				current._flag = previous._flag;
			}
			if (current._visibleSatelites == null)
			{
				current._visibleSatelites = previous._visibleSatelites;
			}
			// Data is carried forward only when both messages have Data and current does not start
			// a new group.
			if (current.Data == null || current.SYS_NewGr != null || previous.Data == null)
			{
				return;
			}
			current.Data = Merge(previous.Data, current.Data);
		}

		/// <summary>
		/// Appends copies of previous items whose DataSourceId is absent from current, placed after
		/// current's own items. For example, previous {S1=5, S2=7} and current {S2=8} give {S2=8,
		/// S1=5}.
		/// </summary>
		private static TData[] Merge(TData[] previous, TData[] current)
		{
			if (previous == null || current == null || previous.Length == 0)
			{
				return current;
			}
			// This list holds indexes into previous, not source ids.
			List<int> foundDataSourceIds = new List<int>(previous.Length);
			for (int i = 0; i < previous.Length; i++)
			{
				int foundDataIndex = FindData(current, previous[i].DataSourceId);
				if (foundDataIndex < 0)
				{
					// Data item on previous message with this type not found on current message
					foundDataSourceIds.Add(i);
				}
			}
			if (foundDataSourceIds.Count == 0)
			{
				return current;
			}
			TData[] newData = new TData[current.Length + foundDataSourceIds.Count];
			Array.Copy(current, 0, newData, 0, current.Length);
			for (int i = 0; i < foundDataSourceIds.Count; i++)
			{
				newData[current.Length + i] = new TData(previous[foundDataSourceIds[i]]);
			}
			return newData;
		}
		/// <summary>
		/// Builds a delta of current against previous: a changed scalar is copied, an unchanged one
		/// stays null, and Id and GpsTime are always copied. A null result means no delta was
		/// built. It may also set current.SYS_NewGr.
		/// </summary>
		internal static TMessage Distinction(TMessage previous, TMessage current)
		{
			TMessage result = new TMessage();
			// Becomes true if any one of altitude, y, angle, speed, x or flag matches; the
			// satellite count never affects it.
			bool fullDataEqual = false;
			if (previous._altitude == current._altitude)
			{
				fullDataEqual = true;
			}
			else
			{
				result._altitude = current._altitude;
			}
			if (previous._y == current._y)
			{
				fullDataEqual = true;
			}
			else
			{
				result._y = current._y;
			}
			if (previous._vectorAngle == current._vectorAngle)
			{
				fullDataEqual = true;
			}
			else
			{
				result._vectorAngle = current._vectorAngle;
			}
			if (previous._vectorSpeed == current._vectorSpeed)
			{
				fullDataEqual = true;
			}
			else
			{
				result._vectorSpeed = current._vectorSpeed;
			}
			if (previous._x == current._x)
			{
				fullDataEqual = true;
			}
			else
			{
				result._x = current._x;
			}
			if (previous._flag == current._flag)
			{
				fullDataEqual = true;
			}
			else
			{
				result._flag = current._flag;
			}
			if (previous._visibleSatelites != current._visibleSatelites)
			{
				result._visibleSatelites = current._visibleSatelites;
			}
			result.Id = current.Id;
			result.GpsTime = current.GpsTime;
			// When current has no Data, the result is null unless at least one of those six fields
			// matched.
			if (current.Data == null)
			{
				if (!fullDataEqual)
				{
					return null;
				}
			}
			else
			{
				bool fullDataChanged = false;
				if (previous.Data == null)
				{
					fullDataChanged = true;
				}
				else
				{
					// Null here means the source sets differ in count or ids. The whole current
					// Data then goes into the result, and a new group is marked on current.
					TData[] distinctData = Distinction(previous.Data, current.Data);
					if (distinctData == null)
					{
						// Previous message has and extra Data item(s)
						// Start a new gr
						fullDataChanged = true;
						current.SYS_NewGr = "1";
					}
					else
					{
						result.Data = distinctData;
					}
				}
				// Changed data sources together with no matching scalar field yield null rather
				// than a delta.
				if (!fullDataEqual)
				{
					if (fullDataChanged)
					{
						return null;
					}
				}
				if (fullDataChanged)
				{
					result.Data = new TData[current.Data.Length];
					for (int i = 0; i < result.Data.Length; i++)
					{
						result.Data[i] = new TData(current.Data[i]);
					}
				}
			}

			return result;
		}
		/// <summary>
		/// Returns only the changed items, provided both arrays have the same length and every
		/// current source id occurs in previous; otherwise it returns null. Values compare as
		/// strings, so "1" and "1.0" count as changed. For example, {S1=5, S2=7} against {S1=5,
		/// S2=8} gives {S2=8}, and all-equal input gives an empty array.
		/// </summary>
		private static TData[] Distinction(TData[] previous, TData[] current)
		{
			if (previous == null || current == null)
			{
				return null;
			}
			// Check if both arrays contain equal number of data
			if (previous.Length != current.Length)
			{
				return null;
			}
			// Check if all current elements exist in previous with the same source id
			// Compare their values
			bool previousIsSubsetOfCurrent = true;
			TData[] changedData = new TData[current.Length];
			int changedDataCount = 0;
			for (int i = 0; i < current.Length; i++)
			{
				int foundDataIndex = FindData(previous, current[i].DataSourceId);
				if (foundDataIndex == -1)
				{
					previousIsSubsetOfCurrent = false;
					break;
				}
				else
				{
					// Compare values
					if (previous[foundDataIndex]._value != current[i]._value)
					{
						changedData[changedDataCount] = new TData(current[i]);
						changedDataCount++;
					}
				}
			}
			if (!previousIsSubsetOfCurrent)
			{
				return null;
			}
			TData[] resultData = new TData[changedDataCount];
			Array.Copy(changedData, 0, resultData, 0, changedDataCount);   
			return resultData;
		}
		/// <summary>
		/// A linear search that returns the first index with that source id, or -1; items with a
		/// duplicate id after the first are never found.
		/// </summary>
		private static int FindData(TData[] data, int dataSourceId)
		{
			int found = -1;
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].DataSourceId == dataSourceId)
				{
					found = i;
					break;
				}
			}
			return found;
		}

		#region flag

		[XmlIgnore]
		public int VectorAngle
		{
			get
			{
				// An absent attribute reads as 0; a malformed string makes XmlConvert throw.
				return _vectorAngle == null ? 0 : XmlConvert.ToInt32(_vectorAngle);
			}
			set
			{
				_vectorAngle = XmlConvert.ToString(value);
			}
		}

		[XmlIgnore]
		public int VectorSpeed
		{
			get
			{
				return _vectorSpeed == null ? 0 : XmlConvert.ToInt32(_vectorSpeed);
			}
			set
			{
				_vectorSpeed = XmlConvert.ToString(value);
			}
		}

		[XmlIgnore]
		public int Altitude
		{
			get
			{
				return _altitude == null ? 0 : XmlConvert.ToInt32(_altitude);
			}
			set
			{
				_altitude = XmlConvert.ToString(value);
			}
		}

		[XmlIgnore]
		public double X
		{
			get
			{
				return _x == null ? 0 : XmlConvert.ToDouble(_x);
			}
			set
			{
				_x = XmlConvert.ToString(value);
			}
		}

		[XmlIgnore]
		public double Y
		{
			get
			{
				return _y == null ? 0 : XmlConvert.ToDouble(_y);
			}
			set
			{
				_y = XmlConvert.ToString(value);
			}
		}

		[XmlIgnore]
		public int VisibleSatelites
		{
			get
			{
				return _visibleSatelites == null ? 0 : XmlConvert.ToInt32(_visibleSatelites);
			}
			set
			{
				_visibleSatelites = XmlConvert.ToString(value);
			}
		}


		[XmlIgnore]
		public double Flag
		{
			get
			{
				return _flag == null ? 0 : XmlConvert.ToDouble(_flag);
			}
			set
			{
				_flag = XmlConvert.ToString(value);
			}
		}

		/// <summary>
		/// Puts the meaning's low byte in byte 0, zeros in bytes 1 to 3 and the int in bytes 4 to
		/// 7, all in BitConverter's machine byte order, which the extract methods share. For
		/// example, meaning 2 with value 5 gives {2,0,0,0,5,0,0,0} on a little-endian machine.
		/// </summary>
		public static double PackFlag(TMessageFlag flagMeaning, int value)
		{
			// http://stackoverflow.com/questions/9563989/combining-a-double-and-an-int-in-a-double
			byte[] valueBytes = BitConverter.GetBytes(value);
			byte[] packed = { (byte)flagMeaning, 0, 0, 0, valueBytes[0], valueBytes[1], valueBytes[2], valueBytes[3] };
			return BitConverter.ToDouble(packed, 0);
		}

		public static TMessageFlag ExtractFlagMeaning(double flag)
		{
			byte[] bytes = BitConverter.GetBytes(flag);
			return (TMessageFlag)Enum.ToObject(typeof(TMessageFlag), bytes[0]);
		}

		public static int ExtractFlagValue(double flag)
		{
			byte[] bytes = BitConverter.GetBytes(flag);
			return BitConverter.ToInt32(bytes, 4);
		}

		#endregion
	}

	public class TData
	{
		[XmlAttribute("V")]
		public string _value;
		[XmlAttribute("S")]
		public int DataSourceId;
		public TData()
		{ }
		/// <summary>
		/// Copies the source id and value; a null src leaves DataSourceId at 0 and _value null.
		/// </summary>
		internal TData(TData src)
		{
			if (src == null)
			{
				return;
			}
			this.DataSourceId = src.DataSourceId;
			this._value = src._value;
		}
		[XmlIgnore]
		public double Value
		{
			get
			{
				return this._value == null ? 0 : XmlConvert.ToDouble(this._value);
			}
			set
			{
				this._value = XmlConvert.ToString(value);
			}
		}
	}
}
