/*
 * Application entry point. It first configures logging, a memory statistics logger and exception
 * handlers. It then loads settings, skins and culture, and logs the user in, either from
 * command-line arguments or through a login dialog. After that it optionally appends a proxy
 * switch, starts a Chromium runtime and runs the main form. The exception handlers, including the
 * custom synchronization context for posted callbacks, all end in LogExceptionAndCancelOperation,
 * which logs the error and cancels the main form's async operations.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BalloonWindow;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using tavl.CommandLine.Utility;
using Telleza.Common;
using Jalterex.Chromium;
using Jalterex.Chromium.Handlers;
using Jalterex.Logging;
using Jalterex.Localization;
using Jalterex.ScopedStorage;
using ILog = Jalterex.Logging.ILog;

namespace tavl
{
    internal static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        [STAThread]
        private static void Main(string[] args)
        {
            LogManager.Configure(Assembly.GetExecutingAssembly());

            StartStatisticsThread();
            SystemEventsController.Instance.Start();
            Log.InfoFormat("OS version: {0}", Environment.OSVersion);
            Log.InfoFormat("Framework version: {0}", Environment.Version);
            Log.Info("Initializing TAVL.NET. Version: " + Application.ProductVersion);

            // The handlers are attached before settings are loaded, so failures from this point on
            // are logged.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            AppDomain.CurrentDomain.FirstChanceException += OnFirstChanceException;
            Application.ThreadException += OnThreadException;

            // Runs before any setting is read, so a copied config file is the one the settings
            // load from.
            TryLoadConfigFromTavlDirectory();
            AppConfig.Default.SettingsSaving += AppSettings.Helpers.SaveValues;
            Properties.Settings.Default.SettingsSaving += AppSettings.Helpers.SaveValues;

		    Application.EnableVisualStyles();
		    Application.SetCompatibleTextRenderingDefault(false);

            BonusSkins.Register();
            SkinManager.EnableFormSkins();
		    UserLookAndFeel.Default.SetSkinStyle("Blue");
            UserLookAndFeel.Default.UseWindowsXPTheme = false;
            
            // An empty Version marks settings that have not been stamped yet. Upgrade pulls values
            // from earlier saved settings, and stamping the version afterwards keeps this from
            // running again.
            if (string.IsNullOrEmpty(AppConfig.Default.Version))
            {
                AppConfig.Default.Upgrade();
                Properties.Settings.Default.Upgrade();
                AppConfig.Default.Version = Application.ProductVersion;
            }

            var parsedArguments = new Arguments(args);
            // A "lang" value passed on the command line overrides the saved UI culture and is
            // saved at once.
            if (parsedArguments.GetUser() != null)
            {
                AppConfig.Default.UICulture = parsedArguments.GetUser()["lang"];
                AppConfig.Default.Save();
            }

            LocalizedCultureCollection cultures = new LocalizedCultureCollection(Assembly.GetExecutingAssembly());
            CultureInfo culture = new CultureInfo(AppConfig.Default.UICulture);
            // When the saved culture has no localized resources, the setting is cleared, and the
            // culture is rebuilt from whatever value the setting reports afterwards.
            if (!cultures.Contains(culture))
            {
                AppConfig.Default.UICulture = null;
                culture = new CultureInfo(AppConfig.Default.UICulture);
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            // Runs on its own thread, so startup continues while methods are being prepared.
            Precompile(culture);

            ScopedStorageProvider.Current = new AppDomainScopedStorage();

            // The login with arguments may finish asynchronously; the main thread polls Completed
            // once a second until it does.
            if (parsedArguments.Count > 0)
            {
                var login = new Login(parsedArguments);
                if (!login.Completed)
                    login.CheckLogin();
                while (!login.Completed)
                    Thread.Sleep(1000);
                if (!login.IsValidLogin) // Failed to login or user has not perform login
                    return;
            }
            else
            {
                using (FrmLogin loginForm = new FrmLogin())
                {
                    var result = loginForm.ShowDialog();
                    if (result != DialogResult.OK || !loginForm.IsValidLogin)
                        return; // User closed window or login invalid
                }
            }

            if (AppConfig.Default.UseCustomProxyServer)
            {
                // A proxy switch given on the command line wins over the configured one. For
                // example, port 8080 appends "--proxy-server=<address>:8080" to the arguments
                // handed to the Chromium runtime.
                bool hasProxyArg = args.Any(x => x.StartsWith("--proxy-server=", StringComparison.InvariantCultureIgnoreCase));
                if (!hasProxyArg)
                {
                    string proxyAddress = AppConfig.Default.CustomProxyServerAddress;
                    int    proxyPort    = AppConfig.Default.CustomProxyServerPort;
                    string proxyArg     = string.Format("--proxy-server={0}:{1}", proxyAddress, proxyPort);
                    args = args.Concat(new[] {proxyArg}).ToArray();
                }
            }

            using (ChromiumRuntime context = new ChromiumRuntime(args))
            {
                // The same executable is started again for Chromium's helper processes; only the
                // main process goes on to show the UI.
                if (!context.IsMainProcess)
                    return; // Exit this ChildProcess

                // Registers the handler for the "assembly" URL scheme before any browser content
                // loads.
                context.RegisterHandler("assembly", AssemblyResourceHandler.Create);

                // Puts the UI culture back to the saved setting if it no longer matches after the
                // runtime was created.
                if (Thread.CurrentThread.CurrentUICulture.Name != AppConfig.Default.UICulture)
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppConfig.Default.UICulture);

                CultureService.Initialize(Thread.CurrentThread.CurrentUICulture);
                Log.InfoFormat("Culture {0}, UI culture {1}", Thread.CurrentThread.CurrentCulture.Name, Thread.CurrentThread.CurrentUICulture.Name);

                // Mono's WindowsFormsSynchronizationContext drops what a posted callback throws
                // (an async void handler's exception, a service completion handler's rethrown
                // error), which on .NET reaches OnThreadException: the UI thread posts through a
                // context that hands such exceptions to it.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ThreadExceptionContext());

                using (MainForm mainForm = new MainForm())
                    Application.Run(mainForm);
            }
        }

        /// <summary>
        /// Wraps a WinForms context. Send runs callbacks unchanged, so exceptions reach the caller.
        /// Post catches exceptions around each callback and sends them to OnThreadException.
        /// </summary>
        private sealed class ThreadExceptionContext : SynchronizationContext
        {
            private readonly SynchronizationContext _context = new WindowsFormsSynchronizationContext();

            public override void Send(SendOrPostCallback d, object state)
            {
                _context.Send(d, state);
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _context.Post(x =>
                {
                    try
                    {
                        d(x);
                    }
                    catch (Exception ex)
                    {
                        OnThreadException(this, new ThreadExceptionEventArgs(ex));
                    }
                }, state);
            }

            /// <summary>
            /// Returns the same instance, since the wrapper keeps no per-copy state.
            /// </summary>
            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        /// Loops forever at one-second intervals, refreshing process counters each time; lines are
        /// written only while debug logging is on for the "Statistics" logger.
        /// </summary>
        private static void StartStatisticsThread()
        {
            Utilities.StartInBackground("Statistics", () =>
            {
                Process process = Process.GetCurrentProcess();
                ILog log = LogManager.GetLogger("Statistics");

                while (true)
                {
                    process.Refresh();

                    if (log.IsDebugEnabled)
                    {
                        log.DebugFormat("Working set:    {0,20} {1,20}", Utilities.ToStringAsMemoryUnit(process.WorkingSet64), Utilities.ToStringAsMemoryUnit(process.PeakWorkingSet64));
                        log.DebugFormat("Virtual Memory: {0,20} {1,20}", Utilities.ToStringAsMemoryUnit(process.VirtualMemorySize64), Utilities.ToStringAsMemoryUnit(process.PeakVirtualMemorySize64));
                        log.DebugFormat("Paged Memory:   {0,20} {1,20}", Utilities.ToStringAsMemoryUnit(process.PagedMemorySize64), Utilities.ToStringAsMemoryUnit(process.PeakPagedMemorySize64));
                        log.DebugFormat("System Memory:  {0,20} {1,20}", Utilities.ToStringAsMemoryUnit(process.PagedMemorySize64), Utilities.ToStringAsMemoryUnit(process.NonpagedSystemMemorySize64));
                    }

                    Thread.Sleep(1000);
                }
            });
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogAndShowExeption(e.Exception);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
                LogExceptionAndCancelOperation(exception, e.IsTerminating);
        }

        public static void LogAndShowExeption(Exception exception)
        {
            LogExceptionAndCancelOperation(exception, false);
        }

        /// <summary>
        /// Terminating exceptions are logged as fatal and all others as errors; in both cases
        /// running async operations are cancelled if the main form exists.
        /// </summary>
        public static void LogExceptionAndCancelOperation(Exception exception, bool isTerminating)
        {

            if (isTerminating)
                Log.Fatal(exception.Message, exception);
            else
                Log.Error(exception.Message, exception);

            if (MainForm.Instance != null)
                MainForm.Instance.CancelAllAsyncOperation();
        }

        /// <summary>
        /// Seeds the per-user settings file from "tavl.exe.imported.config" beside the executable,
        /// but only when no user file exists yet. Errors are logged and never stop startup.
        /// </summary>
        private static void TryLoadConfigFromTavlDirectory()
        {
            try
            {
                var configFilePath = AppSettings.Helpers.GetUserSettingsPath();
                var targetDir = Path.GetDirectoryName(configFilePath);
                var configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "tavl.exe.imported.config");


                if (!Directory.Exists(targetDir))
                    Directory.CreateDirectory(targetDir);
                if (!File.Exists(configFilePath) && File.Exists(configFile))
                    File.Copy(configFile, configFilePath, true);
            }
            catch (Exception ex)
            {
               Log.Error("TryLoadConfigFromTavlDirectory()", ex);
            }
        }

        private static void Precompile(CultureInfo cultureInfo)
        {
            Precompile(cultureInfo, Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// JIT-prepares every public, declared, non-abstract, non-generic, non-P/Invoke method of
        /// non-generic types, since those can be prepared without type arguments. A failure on one
        /// method is logged and the loop goes on; a failure while listing types ends the pass. The
        /// thread runs at lowest priority with the caller's culture.
        /// </summary>
        private static void Precompile(CultureInfo cultureInfo, params Assembly[] assemblies)
        {
            Thread backgroundThread = new Thread(() =>
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                try
                {
                    IEnumerable<MethodInfo> methodInfos = assemblies
                        .SelectMany(x => x.GetTypes())
                        .Where(x => !x.IsGenericTypeDefinition && !x.IsGenericType)
                        .SelectMany(x => x.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.CreateInstance))
                        .Where(x => !x.IsAbstract && !x.IsGenericMethod && !x.IsGenericMethodDefinition && (x.Attributes & MethodAttributes.PinvokeImpl) == 0);

                    foreach (MethodInfo methodInfo in methodInfos)
                    {
                        try
                        {
                            System.Runtime.CompilerServices.RuntimeHelpers.PrepareMethod(methodInfo.MethodHandle);
                        }
                        catch (Exception ex)
                        {
                            Log.ErrorFormat("Error preparing method: {0}", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("Error perapring assembly: {0}", ex);
                }
                stopwatch.Stop();
                Log.DebugFormat("Precompiled in {0}", stopwatch.Elapsed);
            })
            {
                Priority = ThreadPriority.Lowest,
                CurrentCulture = cultureInfo,
                CurrentUICulture = cultureInfo
            };
            backgroundThread.Start();
        }

        /// <summary>
        /// Logs every exception when it is first thrown, including ones that are caught and handled
        /// later.
        /// </summary>
        private static void OnFirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
            Log.Info("FirstChanceException: ", e.Exception);
        }
    }
}
