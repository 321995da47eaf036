/*
 * Starts the Chromium Embedded Framework for this process and pumps its message loop. The
 * constructor reads any --type= switch, loads CEF and calls ExecuteProcess; a subprocess ends
 * there, while the browser process picks a debugging port and calls CefRuntime.Initialize. The
 * first runtime is kept in a static field for ProcessEvents, and Dispose shuts CEF down only after
 * initialization has finished.
 */
namespace Jalterex.Chromium
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Windows.Forms;
	using Jalterex.Chromium.Handlers;
	using Jalterex.Logging;
	using Xilium.CefGlue;

	public sealed class ChromiumRuntime : IDisposable
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(ChromiumRuntime));

		/// <summary>
		/// Set by the first constructor call only; later runtimes do not replace it, so
		/// ProcessEvents always pumps that first one.
		/// </summary>
		private static ChromiumRuntime _instance;
		private bool _isMainProcess = true;
		private ChromiumApplication _application;
		private bool _isInitialized;

		public ChromiumRuntime(params string[] args)
		{
			if (_instance == null)
				_instance = this;
			this.Initialize(args);
		}

		public bool IsMainProcess
		{
			get { return _isMainProcess; }
		}

		public string ProcessType { get; private set; }

		public bool IsMessageLoopMultiThreaded { get; private set; }

		public bool IsDoingMessageLoopWork { get; private set; }

		public ChromiumApplication Application
		{
			get { return _application; }
		}

		[Conditional("DEBUG")]
		public static void Break()
		{
			if (Debugger.IsAttached)
				Debugger.Break();
		}

		public void RegisterHandler(string schemeName, CreateSchemeHandler create)
		{
			this.RegisterHandler(schemeName, null, create);
		}

		public void RegisterHandler(string schemeName, string domainName, CreateSchemeHandler create)
		{
			if (Log.IsDebugEnabled)
			{
				Log.DebugFormat(
					"Registering handler for scheme: {0}, domain: {1}",
					schemeName,
					domainName);
			}

			var handler = new SchemeHandlerFactory(create);

			CefRuntime.RegisterSchemeHandlerFactory(schemeName, domainName, handler);
		}

		public static void ProcessEvents()
		{
			var runtime = _instance;

			if (runtime != null)
				runtime.DoEvents();
		}

		/// <summary>
		/// Guards against reentry: a call made while CEF work is already running returns at once.
		/// With a multi-threaded message loop nothing is pumped here.
		/// </summary>
		public void DoEvents()
		{
			if (this.IsDoingMessageLoopWork)
				return;

			if (!this.IsMessageLoopMultiThreaded)
			{
				this.IsDoingMessageLoopWork = true;

				try
				{
					CefRuntime.DoMessageLoopWork();
				}
				finally
				{
					this.IsDoingMessageLoopWork = false;
				}
			}
		}

		private void Initialize(params string[] args)
		{
			if (Log.IsInfoEnabled)
				Log.InfoFormat("Initializing Chromium Embedded Framework Runtime.");

			try
			{
				// A --type= switch names a subprocess kind. For example, --type=renderer gives
				// ProcessType renderer and clears IsMainProcess; any exception while parsing
				// leaves the process treated as main.
				var arg = args
					.FirstOrDefault(x => x.StartsWith("--type="));

				if (arg != null)
				{
					var offset = arg.IndexOf('=');

					if (offset >= 0)
					{
						this.ProcessType = arg.Substring(offset + 1);

						if (String.Equals(this.ProcessType, "renderer", StringComparison.CurrentCulture))
							_isMainProcess = false;
					}
				}
			}
			catch
			{
				_isMainProcess = true;
			}

			CefRuntime.Load();

			var cefMainArgs = new CefMainArgs(args);

			// Cef application
			_application = new ChromiumApplication();

			// Execute the secondary process.
			var exitCode = CefRuntime.ExecuteProcess(cefMainArgs, this.Application, IntPtr.Zero);
			// ExecuteProcess returns -1 in the browser process. Any other value means this was a
			// subprocess that has now finished, so initialization stops here and Dispose later
			// skips shutdown.
			if (exitCode != -1)
			{
				if (Log.IsInfoEnabled)
					Log.InfoFormat("Render process done [Exit code: {0}]", exitCode);
				return;
			}

			var port = GetFreePort();

			// Subprocesses run the entry executable itself, which is why the constructor must
			// route --type= launches through ExecuteProcess first.
			var settings = new CefSettings
			{
				MultiThreadedMessageLoop = false,
				SingleProcess = false,
				LogSeverity = CefLogSeverity.Info,
				LogFile = "cef.log",
				ResourcesDirPath = Path.GetDirectoryName(new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath),
				RemoteDebuggingPort = port,
				BrowserSubprocessPath = new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath,
			};

			this.IsMessageLoopMultiThreaded = settings.MultiThreadedMessageLoop;

			Log.InfoFormat("Remote debugging port: {0}", port);

			CefRuntime.Initialize(cefMainArgs, settings, this.Application, IntPtr.Zero);
			_isInitialized = true;

			if (!settings.MultiThreadedMessageLoop)
			{
				// With a single-threaded loop, CEF work runs on each Windows Forms idle event.
				System.Windows.Forms.Application.Idle += (sender, e) => CefRuntime.DoMessageLoopWork();
			}
		}

		/// <summary>
		/// Scans loopback ports downward from 32767 and returns the first one a listener can bind,
		/// for example 32767 when it is free; 20480 is returned if none binds.
		/// </summary>
		private static int GetFreePort()
		{
			for (short p = System.Int16.MaxValue; 0 < p; p--)
			{
				try
				{
					var listener = new TcpListener(IPAddress.Loopback, p);
					listener.Start(1);
					listener.Stop();
					return p;
				}
				catch
				{
				}
			}

			return 20480;
		}

		~ChromiumRuntime()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		private void Dispose(bool isDisposing)
		{
			if (isDisposing)
				GC.SuppressFinalize(this);
			// Shutdown is called only from Dispose, once, and only after Initialize has completed.
			if (!isDisposing || !_isInitialized)
				return;
			_isInitialized = false;
			CefRuntime.Shutdown();
		}
	}
}
