/*
 * Runs in the render process and passes CEF callbacks to one RendererMessageProcessor. Each new
 * script context is registered with it, and process messages that the base handler leaves
 * unhandled go to its Process method.
 */
namespace Jalterex.Chromium.Handlers
{
	using Jalterex.Logging;
	using Xilium.CefGlue;

	public sealed class RenderProcessHandler : CefRenderProcessHandler
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(RenderProcessHandler));

		private RendererMessageProcessor Processor { get; set; }

		protected override void OnContextCreated(CefBrowser browser, CefFrame frame, CefV8Context context)
		{
			base.OnContextCreated(browser, frame, context);

			var processor = this.GetProcessor(browser);

			processor.Register(context);
		}

		protected override bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
		{
			if (base.OnProcessMessageReceived(browser, sourceProcess, message))
				return true;

			return this.GetProcessor(browser).Process(message);
		}

		protected override void OnUncaughtException(CefBrowser browser, CefFrame frame, CefV8Context context, CefV8Exception exception, CefV8StackTrace stackTrace)
		{
			base.OnUncaughtException(browser, frame, context, exception, stackTrace);
		}

		/// <summary>
		/// Created on first use with that call's browser; the same processor is then returned for
		/// every later call, whatever browser is passed.
		/// </summary>
		private RendererMessageProcessor GetProcessor(CefBrowser browser)
		{
			return this.Processor ?? (this.Processor = new RendererMessageProcessor(browser));
		}
	}
}
