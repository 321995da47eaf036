/*
 * An immutable closed time range whose private constructor rejects a DateTo earlier than DateFrom,
 * so Create, FromLocal and the With methods all throw ArgumentException on a reversed range. Equal
 * endpoints are allowed and form an empty interval. Equality and hashing use both endpoints, and
 * ToString prints them to the millisecond.
 */
using System;
using System.Linq;
using System.Text;

namespace Telleza.Common
{
    /// <summary>
    /// default(Interval) bypasses the constructor and gives an empty range with both ends at
    /// DateTime.MinValue.
    /// </summary>
    public struct Interval : IEquatable<Interval>
    {
        private readonly DateTime _dateFrom;
        private readonly DateTime _dateTo;

        private Interval(DateTime dateFrom, DateTime dateTo)
        {
            if (dateTo < dateFrom)
            {
                throw new ArgumentException("The interval is not valid. Date from must be less then or equal to date to.");
            }

            _dateFrom = dateFrom;
            _dateTo = dateTo;
        }

        public DateTime DateFrom
        {
            get { return _dateFrom; }
        }

        public DateTime DateTo
        {
            get { return _dateTo; }
        }

        public TimeSpan Duration
        {
            // Plain tick difference with no time zone or daylight-saving handling;
            // GetDuration(TimeZoneInfo) in IntervalExtensions measures in UTC instead.
            get { return _dateTo - _dateFrom; }
        }

        public bool IsEmpty
        {
            get { return _dateTo == _dateFrom; }
        }

        public static Interval Create(DateTime dateFrom, DateTime dateTo)
        {
            return new Interval(dateFrom, dateTo);
        }

        public static Interval FromLocal(TimeZoneInfo timeZone, DateTime dateFrom, DateTime dateTo)
        {
            // Both ends are read as local machine time and moved into timeZone before the
            // constructor checks their order.
            dateFrom = TimeZoneInfo.ConvertTime(dateFrom, TimeZoneInfo.Local, timeZone);
            dateTo = TimeZoneInfo.ConvertTime(dateTo, TimeZoneInfo.Local, timeZone);

            return new Interval(dateFrom, dateTo);
        }

        /// <summary>
        /// Returns new Interval with different date from
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <returns></returns>
        public Interval WithDateFrom(DateTime dateFrom)
        {
            return new Interval(dateFrom, _dateTo);
        }

        /// <summary>
        /// Returns new Interval with different date to
        /// </summary>
        /// <param name="dateTo"></param>
        /// <returns></returns>
        public Interval WithDateTo(DateTime dateTo)
        {
            return new Interval(_dateFrom, dateTo);
        }

        /// <summary>
        /// Checks if current Interval itersct other
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Intersects(Interval other)
        {
            // The strict comparison means ranges that only touch, such as [08:00-10:00] and
            // [10:00-12:00], do not intersect, and an empty interval intersects nothing.
            var latestStart = Comparable.Max(_dateFrom, other._dateFrom);
            var earliestEnd = Comparable.Min(_dateTo, other._dateTo);
            return latestStart < earliestEnd;
        }

        /// <summary>
        /// Tests whether other lies within this interval, inclusive at both ends; it does not test
        /// this interval against other.
        /// </summary>
        public bool IsInisde(Interval other)
        {
            return _dateFrom <= other.DateFrom && other.DateTo <= _dateTo;
        }

        public bool IsInside(DateTime dateTime)
        {
            // Inclusive at both ends, so DateTo itself counts as inside.
            return _dateFrom <= dateTime && dateTime <= _dateTo;
        }
        #region Equality

        public override bool Equals(object obj)
        {
            //null check
            return obj is Interval && Equals((Interval)obj);
        }

        public bool Equals(Interval other)
        {
            // DateTime equality compares ticks only, so endpoints that differ only in Kind still
            // compare equal.
            return _dateFrom.Equals(other._dateFrom) && _dateTo.Equals(other._dateTo);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap instead of throwing on overflow; equal
            // intervals always give equal hashes.
            unchecked
            {
                return (_dateFrom.GetHashCode() * 397) ^ _dateTo.GetHashCode();
            }
        }

        public static bool operator ==(Interval left, Interval right)
        {
            return (left.Equals(right));
        }

        public static bool operator !=(Interval left, Interval right)
        {
            return (!left.Equals(right));
        }

        #endregion

        public override string ToString()
        {
            // Ticks below one millisecond are not printed, so two unequal intervals can produce
            // the same text.
            return new StringBuilder()
                .Append("[")
                .Append(DateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff"))
                .Append(" - ")
                .Append(DateTo.ToString("yyyy-MM-dd HH:mm:ss.fff"))
                .Append("]")
                .ToString();
        }
    }
}
