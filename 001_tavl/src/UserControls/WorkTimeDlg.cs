/*
 * Collects a time zone, a set of working weekdays and a daily start and end time, all held
 * directly in the editor controls. The constructor fills the time zone list with the system zones,
 * selects the local zone, lists the weekday names of the current UI culture and checks Monday to
 * Friday. The public properties read and write those editors. SetWorkTime turns an integer into
 * days through WorkTimeHelpers, and SetTimeZone picks a zone by its standard name.
 */
namespace tavl.UserControls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;

	using Telleza.Common;

	public partial class WorkTimeDlg : XtraForm
	{
		private static readonly TimeSpan MinWorkStartEnd = TimeSpan.Zero;
		/// <summary>
		/// Upper bound is 23:59:59, so a full day such as 1.00:00:00 is rejected and every accepted
		/// value fits inside one day.
		/// </summary>
		private static readonly TimeSpan MaxWorkStartEnd = TimeSpan.FromDays(1) - TimeSpan.FromSeconds(1);

		public WorkTimeDlg()
		{
			// The editors must exist before their data sources and checks are set below.
			this.InitializeComponent();
			this.InitializeTimeZones();
			this.InitializeWeekDays();
		}

		private void InitializeTimeZones()
		{
			this.timeZoneLookUpEdit.Properties.DataSource = TimeZoneInfo.GetSystemTimeZones();
			this.timeZoneLookUpEdit.EditValue = TimeZoneInfo.Local;
		}

		private void InitializeWeekDays()
		{
			var weekDays = WorkTimeHelpers.GetDayOfWeekNames(System.Globalization.CultureInfo.CurrentUICulture).ToArray();
			this.weekDaysCheckedListBoxControl.DataSource = weekDays;
			for (int i = 0; i < weekDays.Length; i++)
			{
				var weekDay = weekDays[i].Key;
				// Sunday is 0 and Saturday is 6 in DayOfWeek, so only the values 1 through 5 start
				// out checked.
				if (DayOfWeek.Monday <= weekDay && weekDay <= DayOfWeek.Friday)
				{
					this.weekDaysCheckedListBoxControl.SetItemChecked(i, true);
				}
			}
		}

		public TimeZoneInfo TimeZone
		{
			get
			{
				return (TimeZoneInfo)this.timeZoneLookUpEdit.EditValue;
			}
			set
			{
				this.timeZoneLookUpEdit.EditValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the work days of week.
		/// </summary>
		/// <value>
		/// The days of week.
		/// </value>
		public IList<DayOfWeek> DaysOfWeek
		{
			get
			{
				return this.weekDaysCheckedListBoxControl.CheckedItems
						.Cast<KeyValuePair<DayOfWeek, string>>()
						.Select(x => x.Key)
						.ToArray();
			}
			set
			{
				// Walks items in data source order, so index i matches the item at position i;
				// days missing from value are unchecked.
				DayOfWeek[] keys = ((IList<KeyValuePair<DayOfWeek, string>>)this.weekDaysCheckedListBoxControl.DataSource)
									.Select(x => x.Key)
									.ToArray();
				for (int i = 0; i < keys.Length; i++)
				{
					this.weekDaysCheckedListBoxControl.SetItemChecked(i, value.Contains(keys[i]));
				}
			}
		}

		public TimeSpan WorkStart
		{
			get
			{
				var workStart = (DateTime)this.workStartTimeEdit.EditValue;
				return workStart.TimeOfDay;
			}
			set
			{
				if (value < MinWorkStartEnd || MaxWorkStartEnd < value)
				{
					using (var writer = new System.IO.StringWriter())
					{
						writer.WriteLine("Work start is out of range.");
						writer.WriteLine("It must be between {0} and {1}.", MinWorkStartEnd, MaxWorkStartEnd);
						throw new ArgumentOutOfRangeException("value", value, writer.ToString());
					}
				}
				// Adding 08:30 to 0001-01-01 midnight gives 08:30 on that date, and the getter's
				// TimeOfDay returns 08:30 again.
				this.workStartTimeEdit.EditValue = new DateTime() + value;
			}
		}

		public TimeSpan WorkEnd
		{
			get
			{
				var workEnd = (DateTime)this.workEndTimeEdit.EditValue;
				return workEnd.TimeOfDay;
			}
			set
			{
				if (value < MinWorkStartEnd || MaxWorkStartEnd < value)
				{
					using (var writer = new System.IO.StringWriter())
					{
						writer.WriteLine("Work end is out of range.");
						writer.WriteLine("It must be between {0} and {1}.", MinWorkStartEnd, MaxWorkStartEnd);
						throw new ArgumentOutOfRangeException("value", value, writer.ToString());
					}
				}
				this.workEndTimeEdit.EditValue = new DateTime() + value;
			}
		}

		public void SetWorkTime(int weekDays, TimeSpan workStart, TimeSpan workEnd)
		{
			// If the start or end setter throws, the weekday checks have already changed.
			this.DaysOfWeek = WorkTimeHelpers.ToWorkDays(weekDays).ToArray();
			this.WorkStart = workStart;
			this.WorkEnd = workEnd;
		}

		public void SetTimeZone(string timeZone)
		{
			var data = (IList<TimeZoneInfo>)this.timeZoneLookUpEdit.Properties.DataSource;
			// A null or unmatched name falls back to the local zone.
			var editValue = data.FirstOrDefault(x => x.StandardName == timeZone);
			this.TimeZone = editValue ?? TimeZoneInfo.Local;
		}
	}
}
