// Stand-in for Xilium.CefGlue (the .NET binding of the Chromium Embedded Framework): browsers,
// frames, handlers and process messages. A browser here shows a blank page: it keeps every script
// it is asked to run (CefFrame.Scripts) and answers each with no value. Its render side is the
// application's render process handler, run in this process; process messages between the two
// sides are delivered at once. Printing opens the print dialog; the developer tools window shows
// the page's scripts.
namespace Xilium.CefGlue
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public sealed class CefBrowserHost
    {
        private readonly CefBrowser _browser;

        internal CefBrowserHost(CefBrowser browser)
        {
            _browser = browser;
        }

        public static void CreateBrowser(CefWindowInfo windowInfo, CefClient client, CefBrowserSettings settings, string url)
        {
            var browser = new CefBrowser(client, url);
            var lifeSpanHandler = client.GetLifeSpanHandler();
            if (lifeSpanHandler != null)
                lifeSpanHandler.OnAfterCreated(browser);
            browser.Load();
        }

        /// <summary>
        /// Opens the print dialog of the page; the blank page prints as a blank sheet.
        /// </summary>
        public void Print()
        {
            using (var document = new PrintDocument { DocumentName = "Page" })
            using (var dialog = new PrintDialog { Document = document, AllowPrintToFile = true, UseEXDialog = true })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }

        /// <summary>
        /// Opens the developer tools window of the page: its console, the scripts the page was
        /// asked to run.
        /// </summary>
        public void ShowDevTools()
        {
            var window = new Form { Text = "DevTools", Width = 640, Height = 400 };
            window.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Lines = _browser.GetMainFrame().Scripts.ToArray() });
            window.Show();
        }
    }

    public sealed class CefBrowser
    {
        private readonly CefClient _client;
        private readonly CefBrowserHost _host;
        private readonly CefFrame _mainFrame;
        private readonly CefRenderProcessHandler _renderProcessHandler;

        /// <summary>
        /// The blank page is shown whatever the address.
        /// </summary>
        internal CefBrowser(CefClient client, string url)
        {
            _client = client;
            _host = new CefBrowserHost(this);
            _mainFrame = new CefFrame();
            // Each browser gets its own render side, as each would have its own render process.
            var application = CefRuntime.Application;
            _renderProcessHandler = application != null ? application.GetRenderProcessHandler() : null;
        }

        public CefBrowserHost GetHost()
        {
            return _host;
        }

        public CefFrame GetMainFrame()
        {
            return _mainFrame;
        }

        public void Reload()
        {
            Load();
        }

        /// <summary>
        /// Delivers the message to the other side of this browser; false when there is no one to
        /// receive it.
        /// </summary>
        public bool SendProcessMessage(CefProcessId targetProcess, CefProcessMessage message)
        {
            if (targetProcess == CefProcessId.Renderer)
                return _renderProcessHandler != null && _renderProcessHandler.OnProcessMessageReceived(this, CefProcessId.Browser, message);
            return _client.OnProcessMessageReceived(this, CefProcessId.Renderer, message);
        }

        /// <summary>
        /// Loads the blank page: a new script context, then the end of the load.
        /// </summary>
        internal void Load()
        {
            _mainFrame.Context = new CefV8Context(_mainFrame);
            if (_renderProcessHandler != null)
                _renderProcessHandler.OnContextCreated(this, _mainFrame, _mainFrame.Context);
            var loadHandler = _client.GetLoadHandler();
            if (loadHandler != null)
                loadHandler.OnLoadEnd(this, _mainFrame, 200);
        }
    }

    public sealed class CefFrame
    {
        private readonly List<string> _scripts = new List<string>();

        public bool IsMain
        {
            get { return true; }
        }

        /// <summary>
        /// The scripts this frame was asked to run, in order.
        /// </summary>
        public ReadOnlyCollection<string> Scripts
        {
            get { return _scripts.AsReadOnly(); }
        }

        internal CefV8Context Context { get; set; }

        /// <summary>
        /// The script context of the page loaded last, through which the page's own scripts call
        /// the functions given to it (such as the host object's callbacks).
        /// </summary>
        public CefV8Context GetV8Context()
        {
            return Context;
        }

        public void ExecuteJavaScript(string code, string url, int line)
        {
            _scripts.Add(code);
        }

        internal void Keep(string code)
        {
            _scripts.Add(code);
        }
    }

    public sealed class CefWindowInfo
    {
        private CefWindowInfo()
        {
        }

        public IntPtr ParentHandle { get; private set; }

        public CefRectangle Bounds { get; private set; }

        public static CefWindowInfo Create()
        {
            return new CefWindowInfo();
        }

        public void SetAsChild(IntPtr parentHandle, CefRectangle rect)
        {
            ParentHandle = parentHandle;
            Bounds = rect;
        }
    }

    public struct CefRectangle
    {
        public CefRectangle(int x, int y, int width, int height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public sealed class CefBrowserSettings
    {
    }

    public abstract class CefClient
    {
        protected internal virtual CefLifeSpanHandler GetLifeSpanHandler()
        {
            return null;
        }

        protected internal virtual CefLoadHandler GetLoadHandler()
        {
            return null;
        }

        protected internal virtual bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            return false;
        }
    }

    public abstract class CefLifeSpanHandler
    {
        protected internal virtual void OnAfterCreated(CefBrowser browser)
        {
        }
    }

    public abstract class CefLoadHandler
    {
        protected internal virtual void OnLoadEnd(CefBrowser browser, CefFrame frame, int httpStatusCode)
        {
        }
    }

    public abstract class CefRenderProcessHandler
    {
        protected internal virtual void OnContextCreated(CefBrowser browser, CefFrame frame, CefV8Context context)
        {
        }

        protected internal virtual bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            return false;
        }

        protected internal virtual void OnUncaughtException(CefBrowser browser, CefFrame frame, CefV8Context context, CefV8Exception exception, CefV8StackTrace stackTrace)
        {
        }
    }

    public enum CefProcessId
    {
        Browser,
        Renderer,
    }

    public sealed class CefProcessMessage
    {
        private CefProcessMessage(string name)
        {
            Name = name;
            Arguments = new CefListValue();
        }

        public string Name { get; private set; }

        public CefListValue Arguments { get; private set; }

        public static CefProcessMessage Create(string name)
        {
            return new CefProcessMessage(name);
        }
    }

    public sealed class CefListValue
    {
        private readonly Dictionary<int, CefBinaryValue> _binaries = new Dictionary<int, CefBinaryValue>();

        public bool SetBinary(int index, CefBinaryValue value)
        {
            _binaries[index] = value;
            return true;
        }

        public CefBinaryValue GetBinary(int index)
        {
            CefBinaryValue value;
            return _binaries.TryGetValue(index, out value) ? value : null;
        }
    }

    public sealed class CefBinaryValue
    {
        private readonly byte[] _data;

        private CefBinaryValue(byte[] data)
        {
            _data = (byte[])data.Clone();
        }

        public static CefBinaryValue Create(byte[] data)
        {
            return new CefBinaryValue(data);
        }

        public byte[] ToArray()
        {
            return (byte[])_data.Clone();
        }
    }
}
