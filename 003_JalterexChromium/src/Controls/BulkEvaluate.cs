namespace Jalterex.Chromium.Controls
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// Sends many page calls at once and collects their answers. Evaluate gives the key under which
	/// the call's answer appears in Results once it has come.
	/// </summary>
	public sealed class BulkEvaluate
	{
		private readonly WebControl _webControl;
		private readonly List<Task<object>> _calls = new List<Task<object>>();

		public BulkEvaluate(WebControl webControl)
		{
			_webControl = webControl;
		}

		public IEnumerable<KeyValuePair<int, object>> Results
		{
			get
			{
				return _calls
					.Select((call, key) => new { call, key })
					.Where(x => x.call.Status == TaskStatus.RanToCompletion)
					.Select(x => new KeyValuePair<int, object>(x.key, x.call.Result))
					.ToList();
			}
		}

		public int Evaluate(string function, params object[] args)
		{
			_calls.Add(_webControl.Client.Processor.EvaluateAsync(function, args));

			return _calls.Count - 1;
		}

		public bool Wait()
		{
			return this.Wait(Timeout.Infinite);
		}

		/// <summary>
		/// True when every answer has come in time.
		/// </summary>
		public bool Wait(int millisecondsTimeout)
		{
			return BrowserMessageProcessor.Wait(Task.WhenAll(_calls), millisecondsTimeout);
		}

		public async Task WaitAsync(CancellationToken cancellationToken)
		{
			var all = Task.WhenAll(_calls);

			if (await Task.WhenAny(all, Task.Delay(Timeout.Infinite, cancellationToken)) != all)
				cancellationToken.ThrowIfCancellationRequested();
		}
	}
}
