using System;

namespace Telleza.Common
{
	public sealed class TimeInterval
	{
		/// <summary>
		/// Builds time interval (uses <paramref name="dateFrom"/> as basis).
		/// </summary>
		/// <param name="dateFrom">Start time of the day.</param>
		/// <param name="dateTo">End time of the day.</param>
        public TimeInterval(DateTime dateFrom, DateTime dateTo)
			: this(new DateTimeOffset(dateFrom), new DateTimeOffset(dateTo))
		{ }

		/// <summary>
		/// Builds time interval for the given <paramref name="day"/>.
		/// </summary>
		/// <param name="day">Day for the time interval.</param>
		/// <param name="dateFrom">Start time of the day.</param>
		/// <param name="dateTo">End time of the day.</param>
        public TimeInterval(DateTime day, DateTime dateFrom, DateTime dateTo)
			: this(new DateTimeOffset(day), new DateTimeOffset(dateFrom), new DateTimeOffset(dateTo))
		{ }

        /// <summary>
        /// The day defaults to midnight of dateFrom, keeping dateFrom's offset, so Day and DateFrom
        /// agree on the calendar date in that offset.
        /// </summary>
        public TimeInterval(DateTimeOffset dateFrom, DateTimeOffset dateTo)
            : this(new DateTimeOffset(dateFrom.Date, dateFrom.Offset), dateFrom, dateTo)
        {
        }

        public TimeInterval(DateTimeOffset day, DateTimeOffset dateFrom, DateTimeOffset dateTo)
        {
            DayOffset = day;
            DateFromOffset = dateFrom;
            DateToOffset = dateTo;
        }

		/// <summary>
		/// Day, DateFrom and DateTo convert to machine local time, so they can differ from the
		/// stored offset values when offsets differ.
		/// </summary>
		public DateTime Day
		{
            get { return DayOffset.LocalDateTime; }
		}

		/// <summary>
		/// Time from
		/// </summary>
        public DateTime DateFrom
        {
            get { return DateFromOffset.LocalDateTime; }
        }

		/// <summary>
		/// Time to
		/// </summary>
        public DateTime DateTo
        {
            get { return DateToOffset.LocalDateTime; }
        }

        /// <summary>
        /// Day of calendar.
        /// </summary>
        public DateTimeOffset DayOffset { get; set; }
	    
	    /// <summary>
        /// Time from
	    /// </summary>
	    public DateTimeOffset DateFromOffset { get; set; }
	    
	    /// <summary>
        /// Time to
	    /// </summary>
        public DateTimeOffset DateToOffset { get; set; }

        /// <summary>
        /// Duration of this time interval.
        /// </summary>
        public TimeSpan Duration
        {
            // Offsets are compared as instants, so intervals spanning offset changes still measure
            // real elapsed time; it is negative if DateTo precedes DateFrom.
            get { return DateToOffset - DateFromOffset; }
        }

        /// <summary>
        /// Returns string in format [DayOffset: DateFromOffset - DateToOffset]
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0:o}: {1:o} - {2:o}]", DayOffset, DateFromOffset, DateToOffset);
        }
	}
}
