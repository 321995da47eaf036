using System;
using System.Globalization;
using System.Threading;
using Jalterex.Globalization;

namespace tavl
{
    /// <summary>
    /// Small helpers shared by the windows: background work, dates, display units and memory
    /// figures.
    /// </summary>
    internal static class Utilities
    {
        private static readonly string[] MemoryUnits = { "B", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// True while the code runs inside the form designer.
        /// </summary>
        public static bool InDesignMode
        {
            get { return ControlExtensions.IsInDesignMode(null); }
        }

        /// <summary>
        /// The converter between stored (metric) values and the units the user has chosen.
        /// </summary>
        public static DisplayUnitsConverter Converter
        {
            get { return AppConfig.CurrentDisplayUnitsConverter; }
        }

        /// <summary>
        /// A distance in the user's units (km or miles) in kilometres.
        /// </summary>
        public static double ToKilometers(double distance)
        {
            return Converter.KmFromDisplayUnits(distance);
        }

        /// <summary>
        /// The same clock time marked as local time.
        /// </summary>
        public static DateTime SpecifyLocal(this DateTime value)
        {
            return DateTime.SpecifyKind(value, DateTimeKind.Local);
        }

        /// <summary>
        /// Runs the action on a new background thread that can host windows (STA).
        /// </summary>
        public static Thread Start(Action action)
        {
            var thread = new Thread(() => action()) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs the action on a named background thread, so it does not keep the process alive.
        /// </summary>
        public static Thread StartInBackground(string name, Action action)
        {
            var thread = new Thread(() => action()) { Name = name, IsBackground = true };
            thread.Start();
            return thread;
        }

        public static void QueueWorkItem(Action action)
        {
            ThreadPool.QueueUserWorkItem(x => action());
        }

        /// <summary>
        /// Runs the action on the thread pool with the given UI culture, so texts it formats
        /// follow the user's language.
        /// </summary>
        public static void QueueWorkItem(CultureInfo uiCulture, Action action)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                action();
            });
        }

        /// <summary>
        /// A byte count in the largest unit that keeps the number at 1024 or less, e.g. 1536 gives
        /// "1.50 KB".
        /// </summary>
        public static string ToStringAsMemoryUnit(long bytes)
        {
            double value = bytes;
            int unit = 0;
            while (Math.Abs(value) > 1024 && unit < MemoryUnits.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1}", value, MemoryUnits[unit]);
        }
    }
}
