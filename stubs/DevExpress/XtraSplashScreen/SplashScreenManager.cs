// Stands in for DevExpress (DevExpress.XtraSplashScreen.SplashScreenManager): shows and closes a
// splash or wait form over a parent form; the form runs on the UI thread.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        readonly Form parentForm;
        readonly Type splashFormType;
        Form form;

        public SplashScreenManager() { }

        /// <summary>A manager of a parent form; ShowWaitForm shows a form of the given type (a plain wait form when null).</summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            this.splashFormType = splashFormType;
        }

        /// <summary>The manager showing a form now (null when none is shown).</summary>
        public static SplashScreenManager Default { get; private set; }

        bool IsSplashFormVisible => form != null && !form.IsDisposed && form.Visible;

        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default != null && Default.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash Form has already been opened.");
                return;
            }
            var manager = new SplashScreenManager(parentForm, type, useFadeIn, useFadeOut);
            manager.ShowWaitForm();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var manager = Default;
            if (manager == null || !manager.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form is not opened.");
                return;
            }
            manager.CloseWaitForm();
        }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            form = (Form)Activator.CreateInstance(splashFormType ?? typeof(WaitForm));
            if (parentForm != null && !parentForm.IsDisposed && parentForm.Visible) form.Show(parentForm);
            else form.Show();
            Default = this;
        }

        /// <summary>Closes the form (from any thread: the close runs on the form's thread).</summary>
        public void CloseWaitForm()
        {
            var shown = form;
            form = null;
            if (Default == this) Default = null;
            if (shown == null || shown.IsDisposed) return;
            if (shown.InvokeRequired) shown.BeginInvoke((Action)shown.Close);
            else shown.Close();
        }

        public void SetWaitFormCaption(string caption) => OnForm(w => w.SetCaption(caption));

        void OnForm(Action<WaitForm> action)
        {
            if (!(form is WaitForm waitForm) || waitForm.IsDisposed) return;
            if (waitForm.InvokeRequired) waitForm.BeginInvoke(action, waitForm);
            else action(waitForm);
        }
    }
}
