/*
 * Builds an empty data set with four tables for the tachograph violation report: violation types,
 * drivers, each driver's violations, and a table of driver and violation type pairs. No table gets
 * a primary key or relation, so duplicate ids are accepted and rows are tied together only by
 * equal DriverId and ViolationTypeId values.
 */
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Tachograph violation report data: the violation types, the drivers and their violations.
	/// </summary>
	public class TachoViolation : DataSet
	{
		public TachoViolation()
		{
			DataSetName = "TachoViolation";
			var violationType = Tables.Add("ViolationType");
			violationType.Columns.Add("ViolationTypeId", typeof(int));
			violationType.Columns.Add("Name", typeof(string));
			violationType.Columns.Add("Description", typeof(string));
			var driver = Tables.Add("Driver");
			driver.Columns.Add("DriverId", typeof(int));
			driver.Columns.Add("Name", typeof(string));
			var driverViolation = Tables.Add("DriverViolation");
			driverViolation.Columns.Add("DriverId", typeof(int));
			driverViolation.Columns.Add("ViolationTypeId", typeof(int));
			driverViolation.Columns.Add("Volation", typeof(string));
			var driverViolationCount = Tables.Add("DriverViolationCount");
			driverViolationCount.Columns.Add("DriverId", typeof(int));
			driverViolationCount.Columns.Add("ViolationTypeId", typeof(int));
		}
	}
}
