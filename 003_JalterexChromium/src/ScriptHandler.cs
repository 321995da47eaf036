/*
 * Turns a script function call into a processor call. The V8 arguments are converted to CLR values
 * and passed with the function name to RendererMessageProcessor.Execute, and the call is reported
 * handled with no return value.
 */
namespace Jalterex.Chromium
{
	using System.Linq;
	using Jalterex.Logging;
	using Xilium.CefGlue;

	public sealed class ScriptHandler : CefV8Handler
	{
		private readonly RendererMessageProcessor _processor;

		public ScriptHandler(RendererMessageProcessor processor)
		{
			_processor = processor;
		}

		protected override bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception)
		{
			var args = arguments
				.Select(x => x.ToObject())
				.ToArray();

			_processor.Execute(name, args);

			returnValue = null;

			exception = null;

			return true;
		}
	}
}
