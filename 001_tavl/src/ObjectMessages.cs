/*
 * Turns a speed reading, and optionally the engine flag, record time and GPS fix values, into an
 * ObjectState, and prepares DataSets of tracking tables with keys and relations. The state
 * overloads funnel into the integer speed rule, taking the stop speed and status timeout from
 * AppConfig when the caller gives none. Checks run in the order timeout, unknown speed, moving,
 * stopped. The DataSet methods set primary keys first, clear all relations, then add the shared
 * ones and those of the chosen layout.
 */
using System;
using System.Data;
using Telleza.Common;

namespace tavl
{
	public sealed class ObjectMessages
	{
		#region Implementation
		/// <summary>
		/// Uses the configured stop speed and assumes the engine is on, so only speed decides
		/// between Moving and Stopped.
		/// </summary>
		public static ObjectState GetState(object speedObject)
		{
			short ss = AppConfig.Default.StopSpeed;

			return GetState(speedObject, true, ss);
		}

		public static ObjectState GetState(object speedObject, bool engineOn, short stopSpeed)
		{
			// Only a boxed int qualifies: null, DBNull or a boxed short or long gives Unknown.
			if (speedObject is int)
			{
				return GetState((int)speedObject, engineOn, stopSpeed);
			}
			else
			{
				return ObjectState.Unknown;
			}
		}

		/// <summary>
		/// Speed value that every integer overload reports as Unknown, checked before the stop
		/// speed.
		/// </summary>
		public const int UnknownSpeed = 255;

		public static ObjectState GetState(int speed, bool engineOn, short stopSpeed)
		{
			if (speed == UnknownSpeed)
			{
				return ObjectState.Unknown;
			}
			// Speed must strictly exceed the stop speed with the engine on: with stop speed 5,
			// speed 5 is Stopped, speed 6 is Moving, and speed 60 with the engine off is Stopped.
			if ((speed > stopSpeed) && engineOn)
			{
				return ObjectState.Moving;
			}
			return ObjectState.Stopped;
		}

		public static ObjectState GetState(int speed, DateTime time)
		{
			return GetState(speed, time, true);
		}

		public static ObjectState GetState(int speed, DateTime time, bool engineOn)
		{
			TimeSpan statusTimeout = AppConfig.Default.ObjectStatusTimeoutTimeSpan;
			// A zero timeout turns the check off; otherwise a stale record wins over speed: with a
			// 10-minute timeout, a record at 12:00 read at 12:11 is NoSignal even at speed 255.
			if ((statusTimeout != TimeSpan.Zero) && (time + statusTimeout < DateTime.Now))
			{
				return ObjectState.NoSignal;
			}
			short ss = AppConfig.Default.StopSpeed;

			return GetState(speed, engineOn, ss);
		}
		public static ObjectState GetState(object speedObject, bool engineOn, short stopSpeed, int vectorAngle, int altitude, int visibleSatelites)
		{
			if (speedObject is int)
			{
				return GetState((int)speedObject, engineOn, stopSpeed, vectorAngle, altitude, visibleSatelites);
			}
			else
			{
				return ObjectState.Unknown;
			}
		}

		/// <summary>
		/// Same as the three-argument rule, except that a reading whose speed, angle, altitude and
		/// satellite count are all zero, and which is not Moving, is Unknown instead of Stopped.
		/// </summary>
		public static ObjectState GetState(int speed, bool engineOn, short stopSpeed, int vectorAngle, int altitude, int visibleSatelites)
		{
			if (speed == UnknownSpeed)
			{
				return ObjectState.Unknown;
			}
			if ((speed > stopSpeed) && engineOn)
			{
				return ObjectState.Moving;
			}
			else if (speed == 0 && vectorAngle == 0 && altitude == 0 && visibleSatelites == 0)
			{
				return ObjectState.Unknown;
			}
			return ObjectState.Stopped;
		}
		#endregion

		#region DataSet Settings
		/// <summary> Sets common tables primary keys </summary>
		/// <param name="dataSet"></param>
		private static void SetCommonPrimaryKeys(DataSet dataSet)
		{
			// Tables keyed the same way in both the message and the object layout.
			dataSet.Tables["DATASOURCE"].SetPrimaryKey(new string[] { "DataSourceId" });
			dataSet.Tables["MESSAGE"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["DATA"].SetPrimaryKey(new string[] { "MessageId", "DataSourceId" });
			dataSet.Tables["OBJECT"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["ClientDataSource"].SetPrimaryKey(new string[] { "ClientDataSourceId" });
			dataSet.Tables["MessageGoosGps"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["ObjectKey"].SetPrimaryKey(new string[] { "ObjectId", "KeyId" });
			dataSet.Tables["MODULE"].SetPrimaryKey(new string[] { "ModuleId" });
			dataSet.Tables["DataSourceInterpretation"].SetPrimaryKey(new string[] { "DataSourceInterpretationId" });
		}

		/// <summary> Adds common tables relations </summary>
		/// <param name="dataSet"></param>
		private static void AddCommonRelations(DataSet dataSet)
		{
			// Relations both layouts share; the public methods clear the relation collection
			// before calling here, so running either again adds no duplicates.
			dataSet.AddRelation("Object", "DataSource", new string[] { "ObjectId" });
			dataSet.AddRelation("Object", "Message", new string[] { "ObjectId" });

			dataSet.AddRelation("DataSource", "Data", new string[] { "DataSourceId" });
			dataSet.AddRelation("Message", "Data", new string[] { "MessageId" });

			dataSet.AddRelation("ClientDataSource", "DataSource", new string[] { "ClientDataSourceId" });

			dataSet.AddRelation("Object", "ObjectKey", new string[] { "ObjectId" });
			dataSet.AddRelation("Object", "Module", new string[] { "ObjectId" });
			dataSet.AddRelation("ClientDataSource", "DataSourceInterpretation", new string[] { "ClientDataSourceId" });

			dataSet.AddRelation("Object", "DrivenDistance", new string[] { "ObjectId" });

			dataSet.AddRelation("Object", "RGeoInfo", new string[] { "ObjectId" });
		}

		/// <summary> Add Mesages tables relations </summary>
		/// <param name="dataSet"></param>
		public static void AddMessageRelations(DataSet dataSet)
		{
			// Keys the per-message tables by MessageId; AddObjectRelations keys the same tables by
			// ObjectId instead, so the caller picks the one that matches how the DataSet was
			// filled.
			SetCommonPrimaryKeys(dataSet);
			dataSet.Tables["IButtonData"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["RFID"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["Geofencing"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["RGeoInfo"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["DrivenDistance"].SetPrimaryKey(new string[] { "MessageId" });
			dataSet.Tables["TACHODATA"].SetPrimaryKey(new string[] { "MessageId" });

			// Clears relations
			dataSet.Relations.Clear();
			// Common tables
			AddCommonRelations(dataSet);
			// Additional relations
			dataSet.AddRelation("Message", "RFID", new string[] { "MessageId" });
			dataSet.AddRelation("Message", "IButtonData", new string[] { "MessageId" });
			dataSet.AddRelation("Message", "TachoData", new string[] { "MessageId" });
			dataSet.AddRelation("Message", "EventLog", new string[] { "MessageId" });
		}

		/// <summary> Add Objects tables relations </summary>
		/// <param name="dataSet"></param>
		public static void AddObjectRelations(DataSet dataSet)
		{
			SetCommonPrimaryKeys(dataSet);
			dataSet.Tables["IButtonData"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["RFID"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["Geofencing"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["RGeoInfo"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["DrivenDistance"].SetPrimaryKey(new string[] { "ObjectId" });
			dataSet.Tables["TACHODATA"].SetPrimaryKey(new string[] { "ObjectId" });

			// Clears relations
			dataSet.Relations.Clear();
			// Common tables
			AddCommonRelations(dataSet);
			// Additional relations
			dataSet.AddRelation("Object", "RFID", new string[] { "ObjectId" });
			dataSet.AddRelation("Object", "Geofencing", new string[] { "ObjectId" });
			dataSet.AddRelation("Object", "IButtonData", new string[] { "ObjectId" });
			dataSet.AddRelation("Object", "TachoData", new string[] { "ObjectId" });
		}
		#endregion
	}
}
