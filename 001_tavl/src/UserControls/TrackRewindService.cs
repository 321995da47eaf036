/*
 * Adds a bool Rewind column that flags stretches where GPS distance grows while the given CAN
 * distance column stays unchanged. Rows are scanned once in order, and a row counts as moving only
 * with a known speed above 5 and a non-null CAN value. A run of such rows is flagged only once it
 * reaches 20 rows, and then the whole run is set true retroactively. Nothing happens if the CAN
 * column is missing or Rewind already exists.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using Telleza.Common;
using Jalterex.Gps;

namespace tavl.UserControls
{
	public static class TrackRewindService
	{
		private const double Epsilon = 1E-07;

		public static void CalcRewind(string canDistanceColumnName, DataTable dataTable)
		{
			var canDistanceColumn = dataTable.Columns[canDistanceColumnName];
			if (canDistanceColumn == null) return;

			var canDistanceColumnOrinal = canDistanceColumn.Ordinal;
			if (dataTable.Columns.Contains("Rewind")) return;

			dataTable.Columns.Add("Rewind", typeof(bool));

			int rowCount = dataTable.Rows.Count;
			double oldx = 0.0;
			double oldy = 0.0;
			double currenMassToRoll = 0.0;
			double previousMassToRoll = 0.0;
			double massToRollDelta = 0.0;
			double prevDistanceFromStart = 0.0;
			double totalDistanceFromStart = 0.0;
			int trueCounter = 0;
			int trueStartIndex = -1;
			for (int i = 0; i < rowCount; i++)
			{
				var row = dataTable.Rows[i];
				short speed = Convert.ToInt16(row["Speed"]);
				// A null CAN value becomes NaN, so the row falls into the non-moving branch.
				double massToRoll = row.Field<double?>(canDistanceColumnOrinal) ?? double.NaN;
				if (speed != ObjectMessages.UnknownSpeed && speed > 5 && ((double)massToRoll).IsNotNaN())
				{
					// A zero previous value is read as no reading yet, so the first value only
					// seeds it.
					if (Math.Abs(previousMassToRoll - (double)(0)) < Epsilon)
					{
						previousMassToRoll = (double)massToRoll;
					}
					else
					{
						massToRollDelta += ((double)massToRoll - previousMassToRoll);
						previousMassToRoll = (double)massToRoll;						
					}
					
					double x = row.Field<double>("X");
					double y = row.Field<double>("Y");
					// Zero coordinates mean there is no previous point, so distance is added only
					// from the second located row.
					if (Math.Abs(oldx - (double)(0)) > Epsilon && Math.Abs(oldy - (double)(0)) > Epsilon)
					{
						totalDistanceFromStart += GpsUtil.Distance(oldx, oldy, x, y);
					}

					oldx = x;
					oldy = y;
					if (totalDistanceFromStart > prevDistanceFromStart && Math.Abs(massToRollDelta - currenMassToRoll) < Epsilon)
					{
						if (trueStartIndex == -1) trueStartIndex = i;
						trueCounter = trueCounter + 1;
						if (trueCounter < 20)
						{
							row["Rewind"] = false;
						}
						else if (trueCounter == 20)
						{
							// For example, a run starting at row 10 reaches its 20th row at row
							// 29, and rows 10 through 29 are all set true.
							SetRewind(trueStartIndex, i, dataTable);
						}
						else {
							row["Rewind"] = true;
						}
					}
					else
					{
						row["Rewind"] = false;
						trueCounter = 0;
						trueStartIndex = -1;
					}

					prevDistanceFromStart = totalDistanceFromStart;
					currenMassToRoll = massToRollDelta;
				}
				else
				{
					oldx = 0.0;
					oldy = 0.0;
					// A run that already reached 20 rows survives this row, which is flagged too,
					// while a shorter run is reset.
					if (trueCounter < 20)
	            	{
		                row["Rewind"] = false;
	                	trueCounter = 0;
	                	trueStartIndex = -1;
					}
	                else
	                {
		                row["Rewind"] = true;
	                }

					if (speed != ObjectMessages.UnknownSpeed)
					{
						oldx = Convert.ToDouble(row["X"], CultureInfo.InvariantCulture);
						oldy = Convert.ToDouble(row["Y"], CultureInfo.InvariantCulture);
					}
				}
			}

		}

		private static void SetRewind(int starIndex, int endIndex, DataTable dataTable)
		{
			for (var x = starIndex; x <= endIndex; x++)
			{
				dataTable.Rows[x]["Rewind"] = true;
			}
		}
	}
}
