/*
 * Models one maintenance service assigned to one object, with two long limits whose meaning
 * depends on the linked service's Type. Date limits are DateTime ticks, Runtime limits are
 * duration ticks, and the remaining types hold meters, as PrintLimitInfo reads them. Like the
 * service model, it builds a single-row DataSet for insert, or for update by reusing the insert
 * path. Clone copies every property into a new instance.
 */
using System;
using System.Data;


namespace tavl.UserControls.MaintenanceServices

{
    public class MaintenanceServiceObjectModel : ICloneable
    {
        public int MaintenanceServiceObjectId { get; set; }
        public int MaintenanceServiceId { get; set; }
        public int ObjectId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateStatusChanged { get; set; }
        public Telleza.Common.MaintenanceServiceObjectStatus Status { get; set; }
        public long ExpirationLimit { get; set; }
        public long AlarmLimit { get; set; }
        /// <summary>
        /// PrintLimitInfo switches on this service's Type, so it must be set before that call.
        /// </summary>
        public MaintenanceServiceModel MaintenanceService { get; set; }

        public DataSet CreateDataSetForInsert()
        {
            var objectMaintenanceServicesTable = new DataTable("MaintenanceServiceObject");

            objectMaintenanceServicesTable.Columns.AddRange(new DataColumn[]{
                new DataColumn("MaintenanceServiceObjectId", typeof (int)),
                new DataColumn("MaintenanceServiceId", typeof (int)),
                new DataColumn("ObjectId", typeof (int)),
                new DataColumn("DateCreated", typeof (DateTime)),
                new DataColumn("DateStatusChanged", typeof (DateTime)),
                new DataColumn("Status", typeof (byte)),
                new DataColumn("ExpirationLimit", typeof (long)),
                new DataColumn("AlarmLimit", typeof (long))});

            // MaintenanceServiceObjectId stays DBNull for an insert; CreateDataSetForUpdate sets
            // it.
            var row = objectMaintenanceServicesTable.NewRow();
            row["MaintenanceServiceId"] = MaintenanceServiceId;
            row["ObjectId"] = ObjectId;
            row["DateCreated"] = DateCreated;
            row["DateStatusChanged"] = DateStatusChanged;
            // Status is cast to byte to match the column type declared above.
            row["Status"] = (byte)Status;
            row["ExpirationLimit"] = ExpirationLimit;
            row["AlarmLimit"] = AlarmLimit;
            objectMaintenanceServicesTable.Rows.Add(row);

            return new DataSet { Tables = { objectMaintenanceServicesTable } };
        }

        public DataSet CreateDataSetForUpdate()
        {
            var dataSet = CreateDataSetForInsert();
            var row = dataSet.Tables[0].Rows[0];
            row["MaintenanceServiceObjectId"] = MaintenanceServiceObjectId;

            // The Added row must become Unchanged before SetModified, which rejects rows in any
            // other state.
            dataSet.AcceptChanges();
            row.SetModified();

            return dataSet;
        }

        public string PrintLimitInfo()
        {
            // One hour in ticks (36,000,000,000). Runtime limits are divided by it with integer
            // division, so a limit worth 1.5 hours prints as "1h".
            var hour = TimeSpan.FromHours(1).Ticks;
            long alarmValue;
            long expirationValue;
            switch (MaintenanceService.Type)
            {
                case Telleza.Common.MaintenanceServiceType.Date:
                        // Date limits are read as tick counts of a local DateTime and printed in
                        // the current culture's "G" pattern.
                        var alarmDate = new DateTime(AlarmLimit, DateTimeKind.Local);
                        var expirationDate = new DateTime(ExpirationLimit, DateTimeKind.Local);
                        return String.Format("Prealarm: {0}\nAlarm: {1}", alarmDate.ToString("G"), expirationDate.ToString("G"));
                case Telleza.Common.MaintenanceServiceType.Runtime:
                        // A limit of zero or less prints as 0 instead of being divided.
                        alarmValue = AlarmLimit > 0 ? AlarmLimit / hour : 0;
                        expirationValue = ExpirationLimit > 0 ? ExpirationLimit / hour : 0;
                        // For Runtime, DateCreated is printed as the deduction point.
                        var dateCreated = DateCreated.ToString("G");
                        return String.Format("Prealarm: {0}h\nAlarm: {1}h\nDeduction point: {2}", alarmValue, expirationValue, dateCreated);
                default:
                        // Every type other than Date and Runtime falls here, and its limits are
                        // read as meters. The converter, built from the configured measurement
                        // system, turns kilometers into display units and supplies the unit label.
                        var converter = new Jalterex.Globalization.DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
                        var unit = converter.DistanceUnits;
                        // Meters to km with the fraction kept before conversion, so 1999 m
                        // becomes 1.999 km.
                        var alarmMileage = converter.DisplayUnitsFromKm(AlarmLimit > 0 ? AlarmLimit / 1000d : 0);
                        var expirationMileage = converter.DisplayUnitsFromKm(ExpirationLimit > 0 ? ExpirationLimit / 1000d : 0);
                        // Format item {0} is the unit label, placed after each value, and both
                        // values are rounded to whole units, so 1.999 km shows as 2 in kilometer
                        // units.
                        return String.Format("Prealarm: {1}{0}\nAlarm: {2}{0}", unit,
                            Math.Round(alarmMileage, 0), Math.Round(expirationMileage, 0));
            }
        }

        /// <summary>
        /// The copy is shallow: the clone and the original share one MaintenanceService instance,
        /// so a change to that object is seen through both.
        /// </summary>
        public object Clone()
        {
            return new MaintenanceServiceObjectModel()
                       {
                           MaintenanceService = MaintenanceService,
                           MaintenanceServiceObjectId = MaintenanceServiceObjectId,
                           MaintenanceServiceId = MaintenanceServiceId,
                           ObjectId = ObjectId,
                           DateCreated = DateCreated,
                           DateStatusChanged = DateStatusChanged,
                           Status = Status,
                           ExpirationLimit = ExpirationLimit,
                           AlarmLimit = AlarmLimit
                       };
        }
    }
}
