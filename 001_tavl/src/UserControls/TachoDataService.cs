/*
 * Fills gaps in the TACHODATA table of tachograph rows by carrying each column's last known value
 * into the rows where that column is empty. It walks the rows top to bottom, then bottom to top.
 * The forward pass also deletes rows whose TachographTime is null or falls in 1970. Each pass
 * keeps its carried values in locals of ProcessTachoData and hands them by ref to ProcessTachoRow,
 * which calls one setter per column. A driver's id, working-state and time-related-state columns
 * are filled only while that driver's card flag is true.
 */
using System;
using System.Data;

namespace tavl.UserControls
{
    public static class TachoDataService
    {
        /// <summary>
        /// The forward pass carries values down, and the backward pass then fills cells that are
        /// still empty from the rows after them. For example, an odometer column of null, 50, null
        /// becomes null, 50, 50 and then 50, 50, 50. The method does nothing when the DataSet is
        /// null or has no TACHODATA table.
        /// </summary>
        public static void ProcessTachoData(DataSet messagesDataSet)
        {
            if (messagesDataSet == null) return;
            var dataTable = messagesDataSet.Tables["TACHODATA"];
            if (dataTable == null) return;
            ProcessTachoData(dataTable, false);
            ProcessTachoData(dataTable, true);
        }
        /// <summary>
        /// Carried values start at null, or DateTime.MinValue for the time, on every call. The
        /// reverse pass therefore inherits only what the forward pass wrote into the table. i is
        /// passed by ref so ProcessTachoRow can step it back after deleting a row.
        /// </summary>
        public static void ProcessTachoData(DataTable dataTable, bool reverse)
        {
            DateTime tachographTime = DateTime.MinValue;
            string tachoDriver1Id = null;
            string tachoDriver2Id = null;
            byte? tacho1WrkSt = null;
            byte? tacho2WrkSt = null;
            byte? tacho1TmRelSt = null;
            byte? tacho2TmRelSt = null;
            bool? driver1Card = null;
            bool? driver2Card = null;
            bool? motion = null;
            bool? overspeed = null;
            int? odometer = null;
            int? distanceOfCurrentJourney = null;

            if (!reverse)
            {
                for (var i = 0; i < dataTable.Rows.Count; i++)
                {
                    ProcessTachoRow(dataTable, ref tachographTime, ref tachoDriver1Id, ref tachoDriver2Id, ref tacho1WrkSt, ref tacho2WrkSt, ref tacho1TmRelSt, ref tacho2TmRelSt, ref driver1Card, ref driver2Card, ref motion, ref overspeed, ref odometer, ref distanceOfCurrentJourney, ref i);
                }
            }
            else
            {
                // Rows left after the forward pass have all passed IsValidRow. SetTachographTime
                // writes only MinValue or a time taken from a valid row, so no row is deleted on
                // this pass.
                for (var i = dataTable.Rows.Count - 1; i > -1; i--)
                {
                    ProcessTachoRow(dataTable, ref tachographTime, ref tachoDriver1Id, ref tachoDriver2Id, ref tacho1WrkSt, ref tacho2WrkSt, ref tacho1TmRelSt, ref tacho2TmRelSt, ref driver1Card, ref driver2Card, ref motion, ref overspeed, ref odometer, ref distanceOfCurrentJourney, ref i);
                }
            }
        }
        /// <summary>
        /// Each driver's card setter must run before that driver's id, working-state and
        /// time-related-state setters. Those setters read the card flag just updated for this row.
        /// A removed card must also clear the carried id before SetDriverId can write it.
        /// </summary>
        private static void ProcessTachoRow(DataTable dataTable, ref DateTime tachographTime, ref string tachoDriver1Id, ref string tachoDriver2Id, ref byte? tacho1WrkSt, ref byte? tacho2WrkSt, ref byte? tacho1TmRelSt, ref byte? tacho2TmRelSt, ref bool? driver1Card, ref bool? driver2Card, ref bool? motion, ref bool? overspeed, ref int? odometer, ref int? distanceOfCurrentJourney, ref int i)
        {
            var dataRow = dataTable.Rows[i];
            if (!IsValidRow(dataRow))
            {
                // i-- is a post-decrement: the row at i is removed first, then i is stepped back.
                // The forward loop's i++ then revisits index i, which now holds the row that
                // followed the deleted one.
                dataTable.Rows.RemoveAt(i--);
                return;
            }
            SetTachographTime(dataRow, ref tachographTime);
            SetIsMotionDetected(dataRow, ref motion);
            SetIsCardPresent(dataRow, "Driver1CardPresent", ref tachoDriver1Id, ref driver1Card);
            SetDriverId(dataRow, "TachoDriver1Id", ref tachoDriver1Id, driver1Card);
            SetWorkingState(dataRow, "TachoDriver1WorkingState", ref tacho1WrkSt, driver1Card);
            SetTimeRelatedState(dataRow, "Driver1TimeRelatedState", ref tacho1TmRelSt, driver1Card);
            SetIsCardPresent(dataRow, "Driver2CardPresent", ref tachoDriver2Id, ref driver2Card);
            SetDriverId(dataRow, "TachoDriver2Id", ref tachoDriver2Id, driver2Card);
            SetWorkingState(dataRow, "TachoDriver2WorkingState", ref tacho2WrkSt, driver2Card);
            SetTimeRelatedState(dataRow, "Driver2TimeRelatedState", ref tacho2TmRelSt, driver2Card);
            SetSpeeding(dataRow, ref overspeed);
            SetOdometer(dataRow, ref odometer);
            SetJourneyDistance(dataRow, ref distanceOfCurrentJourney);
        }
        /// <summary>
        /// A MinValue cell counts as missing and is overwritten with the last real time seen;
        /// before any real time is found, MinValue is written back. The non-nullable Field read
        /// relies on IsValidRow having already rejected a null cell.
        /// </summary>
        private static void SetTachographTime(this DataRow tachoRow, ref DateTime tachographTime)
        {
            var currentTachographTime = tachoRow.Field<DateTime>("TachographTime");
            if (currentTachographTime == DateTime.MinValue)
            {
                tachoRow["TachographTime"] = tachographTime;
            }
            else
            {
                tachographTime = currentTachographTime;
            }
        }
        /// <summary>
        /// A MinValue time (year 1) passes this check and is filled later by SetTachographTime.
        /// </summary>
        private static bool IsValidRow(this DataRow tachoRow)
        {
            var timestamp = tachoRow.Field<DateTime?>("TachographTime");
            if (!timestamp.HasValue) return false;
            return timestamp.Value.Year != 1970;
        }
        /// <summary>
        /// A value in the cell updates the carried flag, and an empty cell receives the carried
        /// flag if there is one. A false flag also sets the carried driver id to an empty string,
        /// not null. That empty string can later be written into an empty id cell once a row marks
        /// the card present again.
        /// </summary>
        private static void SetIsCardPresent(this DataRow tachoRow, string columnName, ref string driverId, ref bool? isCardPresent)
        {
            bool hasInitialIsCardPresentValue = tachoRow[columnName] != DBNull.Value;
            if (hasInitialIsCardPresentValue)
            {
                // This is an unboxing cast, so the column must hold bool values or it throws
                // InvalidCastException.
                isCardPresent = (bool)tachoRow[columnName];
                if (!isCardPresent.Value) //clear driver id if card has been removed
                    driverId = string.Empty; 
                return;
            }
            if (isCardPresent.HasValue)
            {
                tachoRow[columnName] = isCardPresent;
            }
        }
        /// <summary>
        /// A non-blank id in the row replaces the carried id, and a whitespace-only id counts as
        /// blank. A blank cell gets the carried id only when this row's card flag is true; a null
        /// or false flag leaves the cell unchanged.
        /// </summary>
        private static void SetDriverId(this DataRow tachoRow, string columnName, ref string driverId, bool? isCardPresent)
        {
            string currentDriverId = tachoRow.Field<string>(columnName);
            bool hasDriverId = !string.IsNullOrWhiteSpace(currentDriverId);
            if (hasDriverId)
            {
                driverId = currentDriverId;
                return;
            }
            if (driverId != null)
            {
                if (isCardPresent == true)
                    tachoRow[columnName] = driverId;
            }
        }
        /// <summary>
        /// With the card present, an existing value is adopted and an empty cell gets the carried
        /// state. With the card flag false or unknown, an existing value is cleared to DBNull but
        /// the carried state is kept. That kept state can then reappear in a later card-present row
        /// whose cell is empty.
        /// </summary>
        private static void SetWorkingState(this DataRow tachoRow, string columnName, ref byte? workState, bool? isCardPresent)
        {
            bool isWorkStateEmpty = tachoRow[columnName] == DBNull.Value;
            if (isWorkStateEmpty)
            {
                if (workState.HasValue)
                {
                    if (isCardPresent == true)
                        tachoRow[columnName] = workState;
                }
            }
            else
            {
                if (isCardPresent == true)
                    workState = (byte)tachoRow[columnName];
                else
                    tachoRow[columnName] = DBNull.Value;
            }
        }
        /// <summary>
        /// Works like SetWorkingState, with one difference: when the card is not present and the
        /// cell holds a value, the carried state is also reset to 0. For example, after such a row,
        /// a later card-present row with an empty cell gets 0 rather than the older state.
        /// </summary>
        private static void SetTimeRelatedState(this DataRow tachoRow, string columnName, ref byte? state, bool? isCardPresent)
        {
            bool isTimeRelatedStateEmpty = tachoRow[columnName] == DBNull.Value;
            if (isTimeRelatedStateEmpty)
            {
                if (state.HasValue)
                {
                    if (isCardPresent == true)
                        tachoRow[columnName] = state;
                }
            }
            else
            {
                if (isCardPresent == true)
                {
                    state = (byte)tachoRow[columnName];
                }
                else
                {
                    tachoRow[columnName] = DBNull.Value;
                    state = (byte)0;
                }
            }
        }
        /// <summary>
        /// This is a plain carry-fill: a value in the row becomes the carried value, an empty cell
        /// takes the carried value, and nothing is written before the first value is seen.
        /// SetSpeeding, SetOdometer and SetJourneyDistance follow the same pattern.
        /// </summary>
        private static void SetIsMotionDetected(this DataRow tachoRow, ref bool? motion)
        {
            bool hasInitialValue = tachoRow["VehicleMotionDetected"] != DBNull.Value;
            if (hasInitialValue)
            {
                motion = (bool)tachoRow["VehicleMotionDetected"];
                return;
            }
            if (motion.HasValue)
            {
                tachoRow["VehicleMotionDetected"] = motion;
            }
        }
        private static void SetSpeeding(this DataRow tachoRow, ref bool? overspeed)
        {
            bool hasInitialValue = tachoRow["Overspeed"] != DBNull.Value;
            if (hasInitialValue)
            {
                overspeed = (bool)tachoRow["Overspeed"];
                return;
            }

            if (overspeed.HasValue)
            {
                tachoRow["Overspeed"] = overspeed;
            }
        }
        private static void SetOdometer(this DataRow tachoRow, ref int? odometer)
        {
            bool hasInitialValue = tachoRow["TachoOdometer"] != DBNull.Value;
            if (hasInitialValue)
            {
                // The unboxing cast needs the column to hold Int32 values; any other numeric type
                // throws InvalidCastException.
                odometer = (int)tachoRow["TachoOdometer"];
                return;
            }
            if (odometer.HasValue)
            {
                tachoRow["TachoOdometer"] = odometer;
            }
        }
        private static void SetJourneyDistance(this DataRow tachoRow, ref int? distanceOfCurrentJourney)
        {
            bool hasInitialValue = tachoRow["DistanceOfCurrentJourney"] != DBNull.Value;
            if (hasInitialValue)
            {
                distanceOfCurrentJourney = (int)tachoRow["DistanceOfCurrentJourney"];
                return;
            }

            if (distanceOfCurrentJourney.HasValue)
            {
                tachoRow["DistanceOfCurrentJourney"] = distanceOfCurrentJourney;
            }
        }
    }
}
