/*
 * Times a delegate with a stopwatch and logs the elapsed time at info level, prefixed to the
 * caller's format string; the generic overload also returns the delegate's result. Stopping and
 * logging sit in finally, so a throwing delegate is still timed and logged before its exception
 * propagates.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Jalterex.Logging;

namespace Telleza.Common
{
    public static class BenchmarkExtensions
    {
        public static void Benchmark(this ILog log, Action action, String format, params Object[] args)
        {
            var stopwatch = Stopwatch.StartNew();
            try
            {
                action();
            }
            finally
            {
                stopwatch.Stop();
                if (log.IsInfoEnabled)
                {
                    // The elapsed TimeSpan is joined into the format pattern itself, so args fill
                    // only the caller's own placeholders; the IsInfoEnabled check skips building
                    // the text when info is off.
                    log.InfoFormat(CultureInfo.InvariantCulture, "["+ stopwatch.Elapsed + "] " + format, args);
                }
            }
        }

        public static T Benchmark<T>(this ILog log, Func<T> function, String format, params Object[] args)
        {
            var stopwatch = Stopwatch.StartNew();
            try
            {
                return function();
            }
            finally
            {
                stopwatch.Stop();
                if (log.IsInfoEnabled)
                {
                    log.InfoFormat(CultureInfo.InvariantCulture, "["+ stopwatch.Elapsed + "] " + format, args);
                }
            }
        }
    }
}
