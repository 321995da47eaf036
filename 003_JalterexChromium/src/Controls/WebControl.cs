namespace Jalterex.Chromium.Controls
{
	using System;
	using System.Globalization;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using Xilium.CefGlue;

	/// <summary>
	/// A control showing StartUrl in an embedded Chromium browser, made when the control's window
	/// is. Execute and Evaluate call the page's script functions.
	/// </summary>
	public class WebControl : Control
	{
		private bool _isBrowserRequested;

		public WebControl()
		{
			this.Client = new WebClient();
		}

		public WebClient Client { get; private set; }

		/// <summary>
		/// Null until the browser is created.
		/// </summary>
		public CefBrowser Browser
		{
			get { return this.Client.Processor.Browser; }
		}

		public string StartUrl { get; set; }

		public void Execute(string function, params object[] args)
		{
			this.Client.Processor.Execute(function, args);
		}

		public object Evaluate(string function, params object[] args)
		{
			return this.Client.Processor.Evaluate(function, args);
		}

		/// <summary>
		/// No value, or a cancelled wait for it, gives the type's default.
		/// </summary>
		public async Task<T> EvaluateAsync<T>(string function, CancellationToken cancellationToken, params object[] args)
		{
			var task = this.Client.Processor.EvaluateAsync(function, args);

			if (await Task.WhenAny(task, Task.Delay(Timeout.Infinite, cancellationToken)) != task)
				cancellationToken.ThrowIfCancellationRequested();

			var result = task.Result;
			return result != null ? (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture) : default(T);
		}

		public void Print()
		{
			var browser = this.Browser;
			if (browser != null)
				browser.GetHost().Print();
		}

		public void OpenDevTools()
		{
			var browser = this.Browser;
			if (browser != null)
				browser.GetHost().ShowDevTools();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// A window made again (the control moved to another parent) keeps its browser.
			if (_isBrowserRequested)
				return;

			_isBrowserRequested = true;

			var windowInfo = CefWindowInfo.Create();
			windowInfo.SetAsChild(this.Handle, new CefRectangle(0, 0, this.Width, this.Height));

			CefBrowserHost.CreateBrowser(windowInfo, this.Client, new CefBrowserSettings(), this.StartUrl);
		}
	}
}
