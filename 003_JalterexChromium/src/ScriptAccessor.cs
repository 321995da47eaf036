/*
 * Supplies a V8 accessor whose reads and writes both return false with no exception, reporting
 * every property access as not handled.
 */
namespace Jalterex.Chromium
{
	using Jalterex.Logging;
	using Xilium.CefGlue;

	public sealed class ScriptAccessor : CefV8Accessor
	{
		protected override bool Get(string name, CefV8Value obj, out CefV8Value returnValue, out string exception)
		{
			returnValue = null;
			exception = null;
			return false;
		}

		protected override bool Set(string name, CefV8Value obj, CefV8Value value, out string exception)
		{
			exception = null;

			return false;
		}
	}
}
