using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telleza.Common.Gps;

// Old GPS bug. For detailed reports used to swift few points
// by ~0.0005^, which caused high movement speed caclulations.
// Inital geo coordinates are taken zero numerical values ig
// there are no GPS signal. Inital time is used just to
// differentiate values in cycled array, candidates:  TA.dbo.TDecoded.GpsTime, TA.dbo.TDecoded.MsgDateTime
// Filters such points as a result can lead to cutting some pieces
// of the route, and it becomes improbable to get the wrondly swifted points.
// Data saved into TA.dbo.TDecoded gets and returns values in time ZONE=0,
// in others standart time is used. Old convention was to present data in short types
// cutting miliseconds, so GpsTime was set to ZONE=0. For now no conversion is
// needed, becuase overall time is never used, only absolute values are compared.

namespace Telleza.Common.Track.Filters
{
	// Jumps are filtered only for common columns existing in Track (before merge), DetailedTrack 
	// and DetailedTrackNT(may be not required) reports for new tables dbo.TAvl2 and dbo.TAvl3.
	public class GpsJumpFilter
	{
		protected virtual string SpeedColumnName { get { return "VectorSpeed"; } }
		protected virtual string GpsTimeColumnName { get { return "GpsTime"; } }

		/// <summary>
		/// As a side effect, rows with a zero coordinate get speed 255, the no-fix marker, and are
		/// left out of jump checks.
		/// </summary>
		private IEnumerable<DataRow> ValidRows(DataTable messageTable)
		{
			foreach (DataRow row in messageTable.Rows)
			{
				var x1 = row.Field<double>("X");
				var y1 = row.Field<double>("Y");
				if (x1 == 0 || y1 == 0)
				{
					row[SpeedColumnName] = GpsConstants.InvalidGpsSpeed;
				}
				else
				{
					yield return row;
				}
			}
		}

		public void FilterGpsJumps(DataTable messageTable)
		{
			if (messageTable == null)
			{
				return;
			}
			
			var possiblyCorrect = ValidRows(messageTable).ToArray();
			// At least three fixes are needed to decide which of the first two points is the jump.
			if (possiblyCorrect.Count() < 3)
			{
				return;
			}

			// Only points less than 120 minutes apart count as a jump. Wider gaps are accepted as
			// real movement.
			var gpsExpired = TimeSpan.FromMinutes(120);

			double x0 = possiblyCorrect[0].Field<double>("X");
			double y0 = possiblyCorrect[0].Field<double>("Y");
			DateTime time0 = possiblyCorrect[0].Field<DateTime>(GpsTimeColumnName);

			double x1 = possiblyCorrect[1].Field<double>("X");
			double y1 = possiblyCorrect[1].Field<double>("Y");
			DateTime time1 = possiblyCorrect[1].Field<DateTime>(GpsTimeColumnName);

			var flagjump = false;

			// Checking/correcting second point for no jump.
			if (time1 - time0 < gpsExpired && (Math.Abs(x0 - x1) > 5 || Math.Abs(y0 - y1) > 5))
			{
				var x2 = (double)possiblyCorrect[2]["X"];
				var y2 = (double)possiblyCorrect[2]["Y"];
				var time2 = (DateTime)possiblyCorrect[2][GpsTimeColumnName];

				if (time2 - time1 < gpsExpired && Math.Abs(x1 - x2) < 5 && Math.Abs(y1 - y2) < 5)
				{
					// Point after[1] is not close to before[0], but point after[1]
					// is close to second after[2]. So, first point is wrong.
					possiblyCorrect[0]["X"] = x1;
					possiblyCorrect[0]["Y"] = y1;
					x0 = x1;
					y0 = y1;
				}
				else
				{
					possiblyCorrect[1]["X"] = x0;
					possiblyCorrect[1]["Y"] = y0;
				}
			}

			// A single jump is overwritten with the last good position. If a second far point
			// follows in a row, it is taken as the new base, so a real relocation is kept after
			// one point.
			foreach (DataRow row in possiblyCorrect)
			{
				x1 = (double)row["X"];
				y1 = (double)row["Y"];

				if (x1 == 0 || y1 == 0)
				{
					row[SpeedColumnName] = GpsConstants.InvalidGpsSpeed;
				}
				else
				{
					time1 = (DateTime)row[GpsTimeColumnName];

					if (time1 - time0 < gpsExpired && (Math.Abs(x0 - x1) > 5 || Math.Abs(y0 - y1) > 5))
					{
						if (flagjump == false)
						{
							row["X"] = x0;
							row["Y"] = y0;
							flagjump = true;
						}
						else
						{
							x0 = x1;
							y0 = y1;
							time0 = time1;

							flagjump = false;
						}
					}
					else
					{
						x0 = x1;
						y0 = y1;
						time0 = time1;

						flagjump = false;
					}
				}
			}
		}
	}
}
