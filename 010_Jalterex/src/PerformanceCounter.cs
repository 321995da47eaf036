using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Jalterex
{
    /// <summary>
    /// Provides access to the high resolution performance counter.
    /// </summary>
    [SecuritySafeCritical]
    public static class PerformanceCounter
    {
        #region Fields
        /// <summary>
        /// Stores high performance counter frequency.
        /// </summary>
        static long? _frequency;
        #endregion

        #region Interop
        /// <summary>
        /// Retrieves the current value of the performance counter,
        /// which is a high resolution (less than 1us) time stamp
        /// that can be used for time-interval measurements.
        /// </summary>
        /// <param name="value">A variable that receives the current performance-counter value, in counts.
        /// If the installed hardware does not support a high-resolution performance counter, this parameter can be 0.</param>
        /// <returns>If the function succeeds, the return value is nonzero.
        /// If the installed hardware does not support a high-resolution performance counter, the return value is zero.</returns>
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern bool QueryPerformanceCounter(out long value);

        /// <summary>
        /// Retrieves the frequency of the performance counter.
        /// The frequency of the performance counter is fixed at system boot and is consistent across all processors.
        /// Therefore, the frequency need only be queried upon application initialization,
        /// and the result can be cached.
        /// </summary>
        /// <param name="value">A variable that receives the current performance-counter frequency, in counts per second.
        /// If the installed hardware does not support a high-resolution performance counter, the result is undefined.</param>
        /// <returns>If the installed hardware supports a high-resolution performance counter, the return value is nonzero.
        /// If the function fails, the return value is ZERO.
        /// If the installed hardware does not support a high-resolution performance counter, the return value is ZERO.</returns>
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern bool QueryPerformanceFrequency(out long value);
        #endregion

        #region Properties
        /// <summary>
        /// Gets the high performance counter frequency.
        /// The frequency of the performance counter is fixed at system boot and is consistent across all processors.
        /// Therefore, the frequency need only be queried upon application initialization, and the result can be cached.
        /// </summary>
        /// <returns>If the installed hardware supports a high-resolution performance counter,
        /// the return value is counts per second.
        /// If the function fails, the return value is -1.
        /// If the installed hardware does not support a high-resolution performance counter, the return value is -1.</returns>
        private static long Frequency
        {
            // The frequency is queried only once and cached; a failed query caches -1 as well. The
            // nullable field is not synchronized, so concurrent first calls may both query, which
            // is harmless because the value is fixed.
            get
            {
                return _frequency
                    ?? (_frequency = QueryPerformanceFrequency()).Value;
            }
        }

        /// <summary>
        /// Gets the high resolution (less than 1us) current timestamp.
        /// </summary>
        /// <returns>The current timestamp.
        /// If the installed hardware does not support a high-resolution performance counter, the return value is -1.</returns>
        public static long Counter
        {
            get
            {
                // The counter is queried on every read and is never cached. -1 means the query
                // failed.
                return QueryPerformanceCounter();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Converts a high performance counter
        /// timestamp to a <see cref="TimeSpan"/> value.
        /// </summary>
        /// <param name="counterValue">The high performance counter timestamp.</param>
        /// <returns>A <see cref="TimeSpan"/> value represeting a high performance counter timestamp.</returns>
        public static TimeSpan ToTimeSpan(long counterValue)
        {
            // 10e6 equals 10,000,000, the number of TimeSpan ticks per second. Adding 0.5 before
            // truncating rounds to the nearest tick for non-negative values. Example: 3,000,000
            // counts at 10,000,000 counts per second gives 0.3 s, which is 3,000,000 ticks.
            return TimeSpan.FromTicks((long)((double)counterValue / Frequency * 10e6d + 0.5d));
        }

        /// <summary>
        /// Converts a <see cref="TimeSpan"/> to a performance counter timestamp.
        /// </summary>
        /// <param name="timeSpan">The <see cref="TimeSpan"/> to convert to the format used by the
        /// high performance counter.</param>
        /// <returns>The high performance counter timestamp.</returns>
        public static long ToCounter(TimeSpan timeSpan)
        {
            // This is the inverse of ToTimeSpan and rounds the same way. Example: 0.3 s at
            // 10,000,000 counts per second gives 3,000,000 counts.
            return (long)((timeSpan.TotalSeconds * Frequency) + 0.5d);
        }

        /// <summary>
        /// Retrieves the current value of the performance counter,
        /// which is a high resolution (less than 1us) time stamp
        /// that can be used for time-interval measurements.
        /// </summary>
        /// <returns>The current performance-counter value, in counts.
        /// If the installed hardware does not support a high-resolution performance counter, the return value is -1.</returns>
        private static long QueryPerformanceCounter()
        {
            long value;
            if (!QueryPerformanceCounter(out value))
            {
                // -1 stands for failure; the out value is not used in that case.
                return -1L;
            }
            return value;
        }

        /// <summary>
        /// Retrieves the frequency of the performance counter.
        /// The frequency of the performance counter is fixed at system boot and is consistent across all processors.
        /// Therefore, the frequency need only be queried upon application initialization,
        /// and the result can be cached.
        /// </summary>
        /// <returns>The current performance-counter frequency, in counts per second.
        /// If the installed hardware does not support a high-resolution performance counter, the result is -1.</returns>
        private static long QueryPerformanceFrequency()
        {
            long value;
            if (!QueryPerformanceFrequency(out value))
            {
                // -1 stands for failure; callers that divide by Frequency then get meaningless
                // results rather than an exception.
                return -1L;
            }
            return value;
        }
        #endregion
    }
}
