/*
 * Extension helpers for WinForms and DevExpress controls: running work under an operation marker
 * with a wait cursor, moving calls onto a control's UI thread, walking control trees, setting up
 * lookup and spin editors, forcing validation and clearing data bindings. The static constructor
 * fetches Control's protected validation methods by reflection and fixes design mode from the
 * process name, and Validate and IsInDesignMode read those cached values. GetControls feeds
 * GetDataBindings and ClearDataBindings, and every LookUpEdit Initialize overload ends in
 * InitializeLooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using Binding = System.Windows.Forms.Binding;

namespace tavl
{
    internal static class ControlExtensions
    {
        static ControlExtensions() {
            OnValidating = typeof (Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);
            OnValidated = typeof (Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);
            
            var process = Process.GetCurrentProcess();
            // Design mode is fixed here for the life of the process: it is true when the host
            // process name contains devenv, whichever control later asks.
            InDesignMode = process.ProcessName.Contains("devenv");
        }

        /// <summary>
        /// Brackets the callback with Start and Stop of the operation and shows the wait cursor in
        /// between. An exception from the callback is held until Stop has run and the cursor is
        /// reset, then rethrown wrapped in an AggregateException; because the method is async void,
        /// callers cannot await it or catch that exception.
        /// </summary>
        public static async void RunAsync(this Form form, Operations operation, Action callback) {
            OperationsExtensions.Start(operation);
            Exception exception = null;

            try {
                await Tasks.OnUiThread(form, x => x.UseWaitCursor = true);
                callback();
            }
            catch (Exception ex) {
                exception = ex;
            }
            finally {
                OperationsExtensions.Stop(operation);
            }
            await Tasks.OnUiThread(form, x => x.UseWaitCursor = false);
            
            if (exception != null)
                throw new AggregateException(exception);
        }

        /// <summary>
        /// Stop runs in finally, so the operation is ended even when the callback throws, and the
        /// exception then reaches the caller unwrapped.
        /// </summary>
        public static void Run(this Form form, Operations operation, Action callback) {
            OperationsExtensions.Start(operation);
            try {
                if (form.InvokeRequired)
                    form.InvokeAsync(() => form.UseWaitCursor = true);
                callback();
            } finally {
                OperationsExtensions.Stop(operation);
                if (form.InvokeRequired)
                    form.InvokeAsync(() => form.UseWaitCursor = false);
            }
        }
        
        /// <summary>
        /// Runs the action on the control's UI thread. From another thread it blocks until the
        /// action finishes; on the UI thread it runs the action inline.
        /// </summary>
        public static void Invoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke((Delegate)action);
                return;
            }

            action();
        }

        /// <summary>
        /// Works like Invoke, but any exception from the action is passed to
        /// Program.LogAndShowExeption on the UI thread instead of reaching the caller.
        /// </summary>
        public static void TryInvoke(this Control control, Action action)
        {
            control.Invoke(() =>
                               {
                                   try
                                   {
                                       action();
                                   }
                                   catch (Exception ex)
                                   {
                                       Program.LogAndShowExeption(ex);
                                   }
                               });
        }


        /// <summary>
        /// Queues the action without waiting for it, and drops it when the control has no handle
        /// yet or is disposed, states in which Control.BeginInvoke throws.
        /// </summary>
        public static void BeginInvoke(this Control control, Action action) {
            if (!control.IsHandleCreated || control.IsDisposed)
                return;
            control.BeginInvoke(new MethodInvoker(action));
        }

        /// <summary>
        /// Does not wait when called from another thread, but runs the action synchronously when
        /// already on the UI thread.
        /// </summary>
        public static void InvokeAsync(this Control control, Action action) {
            if (control.IsDisposed)
                return;
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }

        /// <summary>
        /// Walks up the parent chain and returns the nearest ancestor of the type, never the
        /// control itself; returns null once the top is reached.
        /// </summary>
        public static TParent FindParent<TParent>(this Control control) where TParent : Control {
            var parent = control.Parent;
            if (parent == null)
                return null;
            return parent is TParent
                       ? (TParent) parent
                       : parent.FindParent<TParent>();
        }

        /// <summary>
        /// Checks the direct children first and only then recurses child by child, so a match among
        /// the children wins over a deeper one; returns null when there is no match.
        /// </summary>
        public static TControl FindControl<TControl>(this Control control) where TControl : Control {
            var controls = control.Controls;
            foreach (var c in controls)
                if (c is TControl)
                    return (TControl) c;

            var result = from c in control.Controls.OfType<Control>()
                         select c.FindControl<TControl>();
            return result.FirstOrDefault(x => x != null);
        }

        public static bool IsInDesignMode(this Control control)
        {
            return InDesignMode;
        }

        private static bool ResolveDesignMode(Control control)
        {
            var inDesignMode = Process.GetCurrentProcess().ProcessName == "devenv";

            if (control.Parent != null)
                inDesignMode |= ResolveDesignMode(control.Parent);

            return inDesignMode;
        }
        
        public static IEnumerable<Control> GetControls(this Control control)
        {
            if (control == null)
                return Enumerable.Empty<Control>();

            // SelectMany recurses lazily, so the tree is walked only as the result is enumerated,
            // in pre-order with each control before its descendants.
            var n = control.Controls.Cast<Control>().SelectMany(GetControls);

            return Enumerable.Range(0, 1).Select(_ => control).Concat(n);
        }

        public static IEnumerable<Binding> GetDataBindings(this Control control)
        {
            return control.GetControls().SelectMany(x => x.DataBindings.Cast<Binding>());
        }

        /// <summary>
        /// Each of the four KeyValuePair overloads takes the numeric side as the value member and
        /// shows the string side, whichever of Key and Value holds it.
        /// </summary>
        public static void Initialize(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<string, byte>> dataSource, object editValue = null)
        {
            lookUpEdit.Initialize(dataSource, "Value", "Key", editValue);
        }

        public static void Initialize(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<byte, string>> dataSource, object editValue = null)
        {
            lookUpEdit.Initialize(dataSource, "Key", "Value", editValue);
        }

        public static void Initialize(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<string, int>> dataSource, object editValue = null)
        {
            lookUpEdit.Initialize(dataSource, "Value", "Key", editValue);
        }

        public static void Initialize(this LookUpEdit lookUpEdit, IEnumerable<KeyValuePair<int, string>> dataSource, object editValue = null)
        {
            lookUpEdit.Initialize(dataSource, "Key", "Value", editValue);
        }

        /// <summary>
        /// Counting the data source enumerates it once more before the editor uses it. When no edit
        /// value is given, 0 is selected.
        /// </summary>
        public static void Initialize<T>(this LookUpEdit lookUpEdit, IEnumerable<T> dataSource, string valueMember, string displayMember, object editValue = null)
        {
            lookUpEdit.Properties.DataSource = dataSource;

            InitializeLooks(lookUpEdit, valueMember, displayMember, dataSource.Count());

            lookUpEdit.EditValue = editValue ?? 0;
        }

        /// <summary>
        /// Sets up only the layout, for a Key/Value source that is assigned elsewhere; DataSource
        /// and EditValue are left as they are.
        /// </summary>
        public static void Initialize(this LookUpEdit lookUpEdit, int rowCount)
        {
            const string valueMember = "Key";
            const string displayMember = "Value";

            InitializeLooks(lookUpEdit, valueMember, displayMember, rowCount);
        }

        /// <summary>
        /// Shows one headerless column of the display member, with as many dropdown rows as
        /// rowCount; for example, 5 items give a 5-row dropdown.
        /// </summary>
        private static void InitializeLooks(LookUpEdit lookUpEdit, string valueMember, string displayMember, int rowCount)
        {
            lookUpEdit.Properties.ValueMember = valueMember;
            lookUpEdit.Properties.DisplayMember = displayMember;

            lookUpEdit.Properties.ShowHeader = false;
            lookUpEdit.Properties.ShowFooter = false;

            lookUpEdit.Properties.Columns.Clear();
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayMember));
            lookUpEdit.Properties.DropDownRows = rowCount;

            // A new handler is added on each call. It sets the popup window to the editor's own
            // width each time the dropdown opens.
            lookUpEdit.Popup += (o, e) => {
                var edit = (LookUpEdit) o;
                var window = (PopupLookUpEditForm) ((IPopupControl) edit).PopupWindow;
                window.Width = edit.Width;
            };
        }

        public static void Numberize(this SpinEdit spin, decimal minValue, decimal maxValue, decimal increament, object editValue)
        {
            spin.Properties.MinValue = minValue;
            spin.Properties.MaxValue = maxValue;
            spin.Properties.Increment = increament;
            spin.EditValue = editValue;
        }

        /// <summary>
        /// Raises the control's Validating and Validated events through the reflected protected
        /// methods. If a Validating handler sets Cancel, the method returns false and Validated is
        /// not raised.
        /// </summary>
        public static bool Validate(this Control control)
        {
            var eventArgs = new CancelEventArgs();
            OnValidating.Invoke(control, new object[] { eventArgs });
            if (eventArgs.Cancel) return false;
            OnValidated.Invoke(control, new object[] { EventArgs.Empty });
            return true;
        }

        /// <summary>
        /// Mono leaves a cleared binding listening to its control and its rows, so it went on
        /// writing what the control shows into the row it was on and that row into the control (a
        /// flag picked for one input was stored into the first input too; an eco-driving entry's
        /// values were written into the one shown before). Each binding is made to move nothing
        /// before it is cleared.
        /// </summary>
        public static void ClearBindings(this Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                binding.ControlUpdateMode = ControlUpdateMode.Never;
            }
            control.DataBindings.Clear();
        }

        public static void ClearDataBindings(this Control control)
        {
            // Covers the control and all its descendants, and clears their bindings without first
            // setting the update modes to Never as ClearBindings does.
            foreach (var ct in control.GetControls())
                ct.DataBindings.Clear();
        }

        public static IEnumerable<Control> EnumerateControls(this Control control)
        {
            // Lists the direct children, then each child's own result, and leaves out the control
            // itself; a panel holding A and B, with C inside B, gives A, B, C.
            var list = control.Controls.Cast<Control>().ToList();
            return list.Concat(list.SelectMany(x => x.EnumerateControls()));
        }
        
        private static readonly bool InDesignMode;

        private static readonly MethodInfo OnValidating;
        private static readonly MethodInfo OnValidated;
    }
}
