using System;
using System.Globalization;
using System.Threading;

namespace Jalterex.Utils
{
    /// <summary>
    /// Sets the current thread's culture and UI culture until the scope is disposed, then puts
    /// back the previous ones.
    /// </summary>
    public sealed class CultureScope : IDisposable
    {
        private readonly CultureInfo _culture;
        private readonly CultureInfo _uiCulture;

        private CultureScope(CultureInfo culture)
        {
            _culture = Thread.CurrentThread.CurrentCulture;
            _uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        public static CultureScope NewThreadScope(CultureInfo culture)
        {
            return new CultureScope(culture);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }
    }
}
