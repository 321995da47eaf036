using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// Runs work on a control's UI thread from any thread and lets the caller await it: directly
    /// when already on that thread, otherwise posted with BeginInvoke.
    /// </summary>
    internal static class Tasks
    {
        public static Task<TResult> OnUiThread<TControl, TResult>(this TControl control, Func<TControl, TResult> func) where TControl : Control
        {
            var completion = new TaskCompletionSource<TResult>();
            Action run = () =>
            {
                try
                {
                    completion.SetResult(func(control));
                }
                catch (OperationCanceledException)
                {
                    completion.SetCanceled();
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            };

            if (control.InvokeRequired)
                control.BeginInvoke(run);
            else
                run();

            return completion.Task;
        }

        public static Task OnUiThread<TControl>(this TControl control, Action<TControl> action) where TControl : Control
        {
            return control.OnUiThread(x =>
            {
                action(x);
                return true;
            });
        }

        /// <summary>
        /// A token cancelled before the action runs cancels the task instead.
        /// </summary>
        public static Task OnUiThread<TControl>(this TControl control, Action<TControl> action, CancellationToken cancellationToken) where TControl : Control
        {
            return control.OnUiThread(x =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                action(x);
                return true;
            });
        }

        public static Task OnUiThread(this Control control, Action action)
        {
            return control.OnUiThread(x => action());
        }

        public static Task<TResult> OnUiThread<TResult>(this Control control, Func<TResult> func)
        {
            return control.OnUiThread(x => func());
        }

        /// <summary>
        /// A token cancelled before the function runs cancels the task instead.
        /// </summary>
        public static Task<TResult> OnUiThread<TResult>(this Control control, Func<TResult> func, CancellationToken cancellationToken)
        {
            return control.OnUiThread(x =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                return func();
            });
        }

        /// <summary>
        /// The returned task ends when the asynchronous work started on the UI thread ends.
        /// </summary>
        public static Task OnUiThread(this Control control, Func<Task> func)
        {
            return control.OnUiThread<Task>(func).Unwrap();
        }

        /// <summary>
        /// Cancels the work started with the previous token of this source and gives a token for
        /// the new work.
        /// </summary>
        public static CancellationToken CreateCancellationToken(ref CancellationTokenSource cancellationTokenSource)
        {
            var previous = Interlocked.Exchange(ref cancellationTokenSource, new CancellationTokenSource());
            if (previous != null)
                previous.Cancel();
            return cancellationTokenSource.Token;
        }
    }
}
