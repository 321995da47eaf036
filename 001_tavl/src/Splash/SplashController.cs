/*
 * Shows one process-wide splash form of type T over the main form while one or more named
 * operations are running, and hides it when none remain. Start records an operation and shows the
 * window, and Stop removes it and hides once the map is empty. The visible text comes from
 * _current, which a 100 ms timer on the form's thread copies into the caption and description
 * whenever it points to a different OperationInfo object. Main-form show, move and resize events,
 * plus splash size changes, keep the splash centred over the main form. Starting, Pausing and
 * Stopping system events switch IsSplashEnabled, and closing the main form closes the splash and
 * detaches those handlers.
 */
using System.Linq;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using Jalterex.Logging;
using DevExpress.LookAndFeel;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace tavl.Splash
{
    public sealed class SplashController<T> where T : WaitForm, new()
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (SplashController<T>));
        /// <summary>
        /// The constructor reads MainForm.Instance and creates the splash form on the calling
        /// thread, so the first access to Instance decides which thread owns the form.
        /// </summary>
        private static readonly SplashController<T> InternalInstance = new SplashController<T>();
        private T _splashForm;
        private Rectangle _splashFormBounds;
        private Rectangle _mainFormBounds;
        private IntPtr _splashFormHandle;
        private IntPtr _mainFormHandle;
        private bool _formCreated;
        /// <summary>
        /// Written by the VisibleChanged handler on the form's thread and read through
        /// IsFormVisible; volatile so other threads see the latest value.
        /// </summary>
        private volatile bool _isSplashFormShown;
        /// <summary>
        /// One entry per Operations value, so several operations can be open at once and the splash
        /// stays up until the last is removed.
        /// </summary>
        private readonly ConcurrentDictionary<Operations, OperationInfo> _operationsInfoMap = new ConcurrentDictionary<Operations, OperationInfo>();
        /// <summary>
        /// _previous is the OperationInfo last written into the form and _current the one to show;
        /// OnTimerTick compares them by reference.
        /// </summary>
        private OperationInfo _previous;
        private OperationInfo _current;
        private bool _isMainFormShown;

        /// <summary>
        /// The empty static constructor stops the compiler from marking the type beforefieldinit,
        /// so InternalInstance is created on first use of the type rather than at a time the
        /// runtime picks.
        /// </summary>
        static SplashController()
        {
        }

        private SplashController()
        {
            IsSplashEnabled = true;

            // Shown fires only once, so a main form that is already visible here would otherwise
            // never set the flag and CanShow would stay false.
            _isMainFormShown = MainForm.Instance.Visible;

            #region Add MainForm event handlers

            MainForm.Instance.Shown += OnMainFormShown;
            MainForm.Instance.FormClosed += 
                OnMainFormClosed;
            MainForm.Instance.LocationChanged += OnMainFormSizeChanged;
            MainForm.Instance.SizeChanged += OnMainFormSizeChanged;

            #endregion

            // The splash form lives on the main form's thread: under Mono's X11 driver a second
            // UI thread with a message loop of its own hangs the main one and kept the process
            // alive after exit. Show and Hide reach the form by BeginInvoke from any thread.
            OnRunThread();
        }

        public static SplashController<T> Instance
        {
            get { return InternalInstance; }
        }

        public bool CanShow
        {
            get
            {
                if(!_formCreated)
                {
                    Log.WarnFormat("Splash form not yet created.");

                    return false;
                }

                if (!_isMainFormShown)
                {
                    Log.WarnFormat("MainForm has not yet been loaded.");

                    return false;
                }

                return true;
            }
        }

        public bool IsFormVisible
        {
            get {
                return _isSplashFormShown;
            }
        }

        public bool IsSplashEnabled { get; set; }

        public void Start(Operations operation, string title, string description = null)
        {
            description = description ?? string.Empty;

            // GetOrAdd keeps an existing entry, so starting an operation that is already open
            // leaves its old title and description; a Stop before the next Start lets new text in.
            _current = _operationsInfoMap.GetOrAdd(operation,
                                                   x => new OperationInfo {Title = title, Description = description, Progress = 0});

            Show();
        }

        public void Stop(Operations operation)
        {
            OperationInfo info;

            _operationsInfoMap.TryRemove(operation, out info);

            // ConcurrentDictionary has no enumeration order, so after one of several operations
            // stops, the splash switches to any remaining one, not necessarily the most recently
            // started.
            _current = _operationsInfoMap.Values.FirstOrDefault();

            if (_current == null)
            {
                Hide();
            }
        }

        public void StopAll()
        {
            // Clears every operation at once and hides the form whatever IsSplashEnabled says.
            _operationsInfoMap.Clear();

            _current = null;

            Hide();
        }

        private void OnRunThread()
        {
            try
            {
                #region Set current theme and add system event handlers

                BonusSkins.Register();
                SkinManager.EnableFormSkins();
                UserLookAndFeel.Default.SetSkinStyle("Blue");

                SystemEventsController.Instance.Starting += OnStarting;
                SystemEventsController.Instance.Pausing += OnPausing;
                SystemEventsController.Instance.Stopping += OnStopping;

                #endregion

                #region Create SplashForm and add to event handlers

                _splashForm = new T();

                // Reading Handle creates the native window now, on this thread, so Show, Hide and
                // ResizeSplash have a handle before the form has ever been displayed.
                _splashFormHandle = _splashForm.Handle;

                _splashForm.VisibleChanged += (o, e) => _isSplashFormShown = _splashForm.Visible;
                _splashForm.SizeChanged += OnSplashFormSizeChanged;

                _formCreated = true;

                #endregion

                #region Run timer

                // A Windows Forms timer raises Tick on the thread that created it, so OnTimerTick
                // touches the form on its own thread.
                var timer = new Timer();
                timer.Tick += (o, e) => OnTimerTick(timer);
                timer.Interval = 100;
                timer.Start();

                #endregion

                #region Process initial task

                OperationInfo operationInfo = _operationsInfoMap.Values.FirstOrDefault();

                if ((operationInfo != null) && (IsSplashEnabled))
                {
                    _splashForm.SetCaption(operationInfo.Title);

                    _splashForm.SetDescription(operationInfo.Description);
                }

                #endregion
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("Thread: {0}", ex);
            }
        }

        private void Show()
        {
            // While disabled, Start still records the operation, and OnStarting shows it later.
            if (IsSplashEnabled)
            {
                // The asynchronous no-activate show returns without waiting and leaves focus on
                // the main form, so it can be called from any thread.
                Interop.ShowWindowAsync(_splashFormHandle, ShowWindowCommands.ShowNormalNoActivate);
            }
        }

        private void Hide()
        {
            Interop.ShowWindowAsync(_splashFormHandle, ShowWindowCommands.Hide);
        }

        private void Close()
        {
            try
            {
                // Cleared first so CanShow reports false, and _splashForm is nulled before closing
                // so a timer tick that runs now finds null and skips the form.
                _formCreated = false;

                var temp = _splashForm;
                _splashForm = null;
                temp.Close();
                SystemEventsController.Instance.Starting -= OnStarting;
                SystemEventsController.Instance.Pausing -= OnPausing;
                SystemEventsController.Instance.Stopping -= OnStopping;
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("OnMainFormClosed() : {0}", ex);

                // Logged and rethrown to the Invoke call in OnMainFormClosed.
                throw;
            }
        }

        private void ResizeSplash()
        {
            if (IsSplashEnabled)
            {
                // With main X = 100, width 800 and splash width 300, x = (800 - 300) / 2 + 100 =
                // 350; y is found the same way from the heights.
                var x = (_mainFormBounds.Width - _splashFormBounds.Width) / 2 + _mainFormBounds.X;
                var y = (_mainFormBounds.Height - _splashFormBounds.Height) / 2 + _mainFormBounds.Y;
                var width = _splashFormBounds.Width;
                var height = _splashFormBounds.Height;

                // Giving the main form's handle as the insert-after window places the splash next
                // to it in the Z order; the flags keep the call from blocking or taking focus.
                Interop.SetWindowPos(_splashFormHandle, _mainFormHandle, x, y, width, height,
                                     ShowWindowPositionFlags.AsyncWindowPosition | ShowWindowPositionFlags.NoActivate);
                // Mono's user32 places no window: there the form is centred itself, with its own size, over
                // the main form, on its thread.
                if (Type.GetType("Mono.Runtime") != null && Control.FromHandle(_splashFormHandle) is Form splash)
                    splash.BeginInvoke((Action)(() =>
                    {
                        splash.Location = new Point(_mainFormBounds.X + (_mainFormBounds.Width - splash.Width) / 2,
                                                    _mainFormBounds.Y + (_mainFormBounds.Height - splash.Height) / 2);
                        splash.BringToFront();
                    }));
            }
        }

        #region Event handlers

        private void OnMainFormShown(object sender, EventArgs e)
        {
            _isMainFormShown = true;
            // Cached here because ResizeSplash, called from several handlers, reads only these
            // fields.
            _mainFormHandle = MainForm.Instance.Handle;
            _mainFormBounds = MainForm.Instance.Bounds;

            ResizeSplash();

            Interop.SetWindowParent(_splashFormHandle, MainForm.Instance.Handle);
        }

        private void OnMainFormClosed(object sender, FormClosedEventArgs e)
        {
            // Invoke waits until Close has run on the splash form's thread.
            _splashForm.Invoke(Close);
        }

        private void OnMainFormSizeChanged(object sender, EventArgs e)
        {
            // Handles both LocationChanged and SizeChanged of the main form.
            _mainFormBounds = MainForm.Instance.Bounds;

            ResizeSplash();
        }

        private void OnSplashFormSizeChanged(object sender, EventArgs e)
        {
            _splashFormBounds = _splashForm.Bounds;

            ResizeSplash();
        }

        private void OnTimerTick(Timer timer)
        {
            try
            {
                // Stopped during the tick and restarted in finally, so ticks never overlap and the
                // timer keeps running after an exception.
                timer.Stop();

                // Copied to locals because Stop, StopAll or Close can change the fields while this
                // tick runs.
                OperationInfo current = _current;

                // The form is rewritten only when _current points to a different OperationInfo, so
                // each switch costs one update rather than one every 100 ms.
                if ((current != null) && (!ReferenceEquals(current, _previous)))
                {
                    T splash = _splashForm;

                    if (splash != null)
                    {
                        splash.SetCaption(current.Title);
                        splash.SetDescription(current.Description);

                        // Re-read after the new text is set, since caption and description can
                        // change the form's size.
                        _splashFormBounds = splash.Bounds;
                        _previous = current;
                    }

                    ResizeSplash();
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.ErrorFormat("OnTimerTick() {0}", ex);
                }
            }
            finally
            {
                timer.Start();
            }
        }

        private void OnStarting(object sender, EventArgs e)
        {
            IsSplashEnabled = true;

            // Shows again only if an operation is still pending.
            if (_current != null)
            {
                Show();
                ResizeSplash();
            }
        }

        private void OnPausing(object sender, EventArgs e)
        {
            IsSplashEnabled = false;

            Hide();
        }

        private void OnStopping(object sender, EventArgs e)
        {
            IsSplashEnabled = false;

            Hide();
        }

        #endregion

        #region Nested classes

        private class OperationInfo
        {
            public string Title { get; set; }

            public string Description { get; set; }

            public double Progress { get; set; }
        }

        #endregion
    }
}
