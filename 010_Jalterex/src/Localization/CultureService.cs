using System.Globalization;
using System.Threading;

namespace Jalterex.Localization
{
    /// <summary>
    /// Keeps the UI culture chosen at start-up so that worker threads can take it over.
    /// </summary>
    public static class CultureService
    {
        public static CultureInfo Current { get; private set; }

        public static void Initialize(CultureInfo culture)
        {
            Current = culture;
        }

        /// <summary>
        /// Gives the calling thread the stored culture as its UI culture; does nothing before
        /// Initialize.
        /// </summary>
        public static void SetThreadCulture()
        {
            if (Current == null)
                return;

            Thread.CurrentThread.CurrentUICulture = Current;
        }
    }
}
