namespace Jalterex.Chromium
{
	using System.Globalization;
	using System.Linq;
	using Jalterex.Chromium.Messages;
	using Xilium.CefGlue;

	/// <summary>
	/// The render-process end of the script bridge: it runs the functions the browser process asks
	/// for, and gives the page the host object "external" whose functions call back into the
	/// browser process.
	/// </summary>
	public sealed class RendererMessageProcessor
	{
		private const string HostObjectName = "external";

		private readonly CefBrowser _browser;
		private CefV8Context _context;
		private string[] _methods = new string[0];

		public RendererMessageProcessor(CefBrowser browser)
		{
			_browser = browser;
		}

		public void Register(CefV8Context context)
		{
			_context = context;

			this.RegisterMethods();
		}

		public bool Process(CefProcessMessage processMessage)
		{
			var message = Message.FromProcessMessage(processMessage);

			var initialize = message as InitializeMessage;
			if (initialize != null)
			{
				_methods = initialize.Methods ?? new string[0];
				this.RegisterMethods();
				return true;
			}

			var execute = message as ExecuteMessage;
			if (execute != null)
			{
				this.Run(execute);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Forwards a page call to the browser process.
		/// </summary>
		public void Execute(string name, object[] args)
		{
			this.Send(new ExecuteMessage(name, args, false));
		}

		private void RegisterMethods()
		{
			if (_context == null)
				return;

			var handler = new ScriptHandler(this);
			var host = CefV8Value.CreateObject(new ScriptAccessor());

			foreach (var method in _methods)
				host.SetValue(method, CefV8Value.CreateFunction(method, handler), CefV8PropertyAttribute.None);

			_context.GetGlobal().SetValue(HostObjectName, host, CefV8PropertyAttribute.None);
		}

		/// <summary>
		/// The call is run as the script "Function(arg1, arg2, ...)", each argument written as a
		/// script literal.
		/// </summary>
		private void Run(ExecuteMessage message)
		{
			var args = (message.Arguments ?? new Value[0]).Select(x => Stringify.ToString(x.GetValue()));
			var script = string.Format(CultureInfo.InvariantCulture, "{0}({1})", message.Function, string.Join(", ", args));

			CefV8Value result = null;
			CefV8Exception exception = null;
			var succeeded = _context != null && _context.TryEval(script, out result, out exception);

			if (!message.IsAnswerRequired)
				return;

			if (succeeded)
				this.Send(new ResponseMessage(message.MessageId, message.Function, Value.Create(result)));
			else
				this.Send(new ResponseMessage(message.MessageId, message.Function, exception != null ? exception.Message : "The page has no script context."));
		}

		private void Send(Message message)
		{
			_browser.SendProcessMessage(CefProcessId.Browser, message.ToProcessMessage());
		}
	}
}
