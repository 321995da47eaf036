namespace Jalterex.Chromium
{
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Jalterex.Chromium.Messages;
	using Jalterex.Logging;
	using Xilium.CefGlue;

	/// <summary>
	/// The browser-process end of the script bridge: it runs page functions in the render process
	/// and calls the script object's methods when the page calls them.
	/// </summary>
	public sealed class BrowserMessageProcessor
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(BrowserMessageProcessor));

		private readonly IDictionary<int, TaskCompletionSource<object>> _pending = new Dictionary<int, TaskCompletionSource<object>>();
		private ScriptObjectHelper _scriptObjectHelper;

		/// <summary>
		/// Null until the browser is created; until then nothing is sent.
		/// </summary>
		public CefBrowser Browser { get; set; }

		/// <summary>
		/// The object whose public members the page may call. Setting the same object again sends
		/// its member names once more.
		/// </summary>
		public object ScriptObject
		{
			get { return _scriptObjectHelper != null ? _scriptObjectHelper.ScriptObject : null; }
			set
			{
				if (_scriptObjectHelper != null && ReferenceEquals(_scriptObjectHelper.ScriptObject, value))
				{
					_scriptObjectHelper.Register();
					return;
				}

				_scriptObjectHelper = value != null ? new ScriptObjectHelper(this, value) : null;
			}
		}

		public void Initialize(string[] methods)
		{
			this.Send(new InitializeMessage { Methods = methods });
		}

		public void Execute(string function, params object[] args)
		{
			this.Send(new ExecuteMessage(function, args, false));
		}

		/// <summary>
		/// Waits for the page's answer; null when there is no browser yet.
		/// </summary>
		public object Evaluate(string function, params object[] args)
		{
			var task = this.EvaluateAsync(function, args);

			Wait(task, Timeout.Infinite);

			return task.Result;
		}

		public Task<object> EvaluateAsync(string function, params object[] args)
		{
			var message = new ExecuteMessage(function, args, true);
			var completion = new TaskCompletionSource<object>();

			if (this.Browser == null)
			{
				completion.SetResult(null);
				return completion.Task;
			}

			_pending[message.MessageId] = completion;
			this.Send(message);

			return completion.Task;
		}

		/// <summary>
		/// Pumps Chromium's message loop until the task is done or the time is up; a negative
		/// timeout waits for ever. True when the task is done.
		/// </summary>
		public static bool Wait(Task task, int millisecondsTimeout)
		{
			var watch = Stopwatch.StartNew();

			while (!task.IsCompleted && (millisecondsTimeout < 0 || watch.ElapsedMilliseconds < millisecondsTimeout))
			{
				ChromiumRuntime.ProcessEvents();
				Thread.Sleep(1);
			}

			return task.IsCompleted;
		}

		public bool Process(CefProcessMessage processMessage)
		{
			var message = Message.FromProcessMessage(processMessage);

			var response = message as ResponseMessage;
			if (response != null)
			{
				TaskCompletionSource<object> completion;
				if (!_pending.TryGetValue(response.MessageId, out completion))
					return false;

				_pending.Remove(response.MessageId);

				// A script error gives no value, as a script that returns nothing does.
				if (response.Error != null && Log.IsWarnEnabled)
					Log.WarnFormat("{0}: {1}", response.Function, response.Error);

				completion.SetResult(response.Result != null ? response.Result.GetValue() : null);
				return true;
			}

			var execute = message as ExecuteMessage;
			if (execute != null)
			{
				if (_scriptObjectHelper != null)
				{
					var values = (execute.Arguments ?? new Value[0]).Select(x => x.GetValue()).ToArray();
					_scriptObjectHelper.Call(execute.Function, values);
				}

				return true;
			}

			return false;
		}

		private void Send(Message message)
		{
			var browser = this.Browser;

			if (browser != null)
				browser.SendProcessMessage(CefProcessId.Renderer, message.ToProcessMessage());
		}
	}
}
