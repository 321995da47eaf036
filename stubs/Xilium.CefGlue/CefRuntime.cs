// Stand-in for Xilium.CefGlue (the .NET binding of the Chromium Embedded Framework): the runtime.
// Chromium's native libraries are not available here, so nothing is loaded and no sub-process is
// started: every process is the browser process, and the render side of each browser runs in this
// process (see CefBrowser).
namespace Xilium.CefGlue
{
    using System;

    public static class CefRuntime
    {
        /// <summary>
        /// The application given to Initialize; each browser asks it for its render process handler.
        /// </summary>
        internal static CefApp Application { get; private set; }

        public static void Load()
        {
        }

        /// <summary>
        /// -1 tells the caller that this is the browser process and not a sub-process that has run.
        /// </summary>
        public static int ExecuteProcess(CefMainArgs args, CefApp application, IntPtr windowsSandboxInfo)
        {
            return -1;
        }

        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application, IntPtr windowsSandboxInfo)
        {
            Application = application;
        }

        /// <summary>
        /// Messages between the browser and its render side are delivered when they are sent, so
        /// there is no pending work to do here.
        /// </summary>
        public static void DoMessageLoopWork()
        {
        }

        /// <summary>
        /// The blank browser requests no resources, so a registered factory is never asked.
        /// </summary>
        public static bool RegisterSchemeHandlerFactory(string schemeName, string domainName, CefSchemeHandlerFactory factory)
        {
            return factory != null;
        }

        public static void Shutdown()
        {
            Application = null;
        }
    }

    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
        }
    }

    public sealed class CefSettings
    {
        public bool MultiThreadedMessageLoop { get; set; }
        public bool SingleProcess { get; set; }
        public CefLogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public string ResourcesDirPath { get; set; }
        public int RemoteDebuggingPort { get; set; }
        public string BrowserSubprocessPath { get; set; }
    }

    public enum CefLogSeverity
    {
        Default,
        Verbose,
        Info,
        Warning,
        Error,
        Disable = 99,
    }

    public abstract class CefApp
    {
        protected internal virtual CefRenderProcessHandler GetRenderProcessHandler()
        {
            return null;
        }
    }
}
