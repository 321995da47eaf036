namespace Jalterex.Chromium.Controls
{
	using System;
	using System.Collections.Generic;
	using Xilium.CefGlue;

	/// <summary>
	/// The Chromium client of one WebControl: it hands the browser's life and load events on, and
	/// passes the render process's messages to its processor.
	/// </summary>
	public sealed class WebClient : CefClient
	{
		public WebClient()
		{
			this.HostsWhiteList = new List<string>();
			this.LifeSpanHandler = new WebLifeSpanHandler();
			this.LoadHandler = new WebLoadHandler();
			this.Processor = new BrowserMessageProcessor();

			// The processor gets the browser before anyone else hears of it.
			this.LifeSpanHandler.AfterCreated += (sender, e) => this.Processor.Browser = e.Browser;
		}

		/// <summary>
		/// The id of the map this browser shows.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The hosts the page may use.
		/// </summary>
		public IList<string> HostsWhiteList { get; private set; }

		public WebLifeSpanHandler LifeSpanHandler { get; private set; }

		public WebLoadHandler LoadHandler { get; private set; }

		public BrowserMessageProcessor Processor { get; private set; }

		protected override CefLifeSpanHandler GetLifeSpanHandler()
		{
			return this.LifeSpanHandler;
		}

		protected override CefLoadHandler GetLoadHandler()
		{
			return this.LoadHandler;
		}

		protected override bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
		{
			return this.Processor.Process(message);
		}
	}

	public sealed class AfterCreatedEventArgs : EventArgs
	{
		public AfterCreatedEventArgs(CefBrowser browser)
		{
			this.Browser = browser;
		}

		public CefBrowser Browser { get; private set; }
	}

	public sealed class WebLifeSpanHandler : CefLifeSpanHandler
	{
		public event EventHandler<AfterCreatedEventArgs> AfterCreated;

		protected override void OnAfterCreated(CefBrowser browser)
		{
			var handler = this.AfterCreated;
			if (handler != null)
				handler(this, new AfterCreatedEventArgs(browser));
		}
	}

	public sealed class WebLoadHandler : CefLoadHandler
	{
		/// <summary>
		/// Raised when the main frame has loaded its page.
		/// </summary>
		public event EventHandler Loaded;

		protected override void OnLoadEnd(CefBrowser browser, CefFrame frame, int httpStatusCode)
		{
			var handler = this.Loaded;
			if (frame.IsMain && handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
