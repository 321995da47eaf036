using System;

namespace Jalterex.Globalization
{
    ///<summary>
    /// A time zone with its offset from UTC at the present moment.
    ///</summary>
    public class TimeZoneInfo
    {
        private readonly System.TimeZoneInfo _timeZone;

        public TimeZoneInfo(System.TimeZoneInfo timeZone)
        {
            _timeZone = timeZone;
        }

        /// <summary>
        /// The time zone of this computer.
        /// </summary>
        public static TimeZoneInfo CurrentTimeZone
        {
            get { return new TimeZoneInfo(System.TimeZoneInfo.Local); }
        }

        public TimeSpan CurrentUtcOffset
        {
            get { return _timeZone.GetUtcOffset(DateTime.UtcNow); }
        }
    }
}
