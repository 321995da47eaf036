/*
 * Wraps the SOAP client's synchronous and asynchronous calls with logging and retries, and adds a
 * task-based entry point and lock-free event accessors. Synchronous Invoke repeats a failing call
 * up to RetryCount times back to back and rethrows the last error. The asynchronous path runs from
 * InvokeCoreAsync or a callback through the protected InvokeAsync overloads into a private one.
 * That overload starts the base call outside the caller's synchronization context and routes
 * completion back to it, where OnInvokeAsyncCompleted either reports the outcome to the callback
 * or schedules another attempt after a growing pause. The constructor, Url and
 * UseDefaultCredentials share a flag recording whether credentials were chosen explicitly, so
 * leaving a local file-system URL drops default credentials only when nobody set them.
 */
namespace tavl.WebRef {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Clamped to 1..10 whatever is stored: null gives 1, 0 or a negative gives 1, 20 gives 10,
        /// and the field's default of 5 stays 5. The synchronous path uses it as the number of
        /// attempts; the asynchronous path uses it as the number of retries after the first
        /// attempt.
        /// </summary>
        public int RetryCount {
            get { return Math.Max(Math.Min(_retryCount ?? 1, 10), 1); }
            set { _retryCount = value; }
        }

        /// <summary>
        /// Raw setter value, kept unclamped; read only through RetryCount.
        /// </summary>
        private int? _retryCount = 5;

        /// <summary>
        /// For a local file-system service, default credentials are turned on and then the explicit
        /// flag, just set by the UseDefaultCredentials setter, is cleared again, so a later switch
        /// to a non-local Url can still turn them off. Any other URL counts as an explicit choice,
        /// which the Url setter then leaves alone.
        /// </summary>
        public Service() {
            this.Url = global::tavl.Properties.Settings.Default.tavl_WebRef_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public SessionHeader SessionHeaderValue {
            get {
                return this.sessionHeaderValueField;
            }
            set {
                this.sessionHeaderValueField = value;
            }
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // Default credentials are dropped only on a move from a local file-system URL to a
                // non-local one while the flag says they were not chosen explicitly;
                // base.UseDefaultCredentials is set directly so the flag stays false.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                // Any assignment through this property, even of the current value, marks
                // credentials as explicitly chosen, which stops the Url setter from changing them.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        #region InvokeHelper(s)

        /// <summary>
        /// Forwards the completion argument unchanged to OnGetObjectMessagesOperationCompleted.
        /// </summary>
        protected void OnGetObjectMessages_1_OperationCompleted(object arg) {
            this.OnGetObjectMessagesOperationCompleted(arg);
        }

        /// <summary>
        /// Tries the call up to RetryCount times with no pause, retrying on any exception, and
        /// returns the first successful result. With RetryCount 3 and two failures, the third
        /// attempt's result is returned; if all three fail, the third exception is rethrown after a
        /// warning.
        /// </summary>
        protected object[] Invoke(string methodName, object[] parameters) {
            if (Log.IsDebugEnabled)
                Log.DebugFormat("Invoke({0}, {1})", methodName, string.Join(", ", parameters));

            var sw = Stopwatch.StartNew();
            Exception lastError = null;
            // Read once so the loop bound and the logged remaining count stay fixed even if
            // RetryCount changes during the calls.
            var retryCount = RetryCount;
            for (var i = 0; i < retryCount; ++i) {
                try {
                    var result = base.Invoke(methodName, parameters);
                    if (Log.IsDebugEnabled)
                        Log.DebugFormat("[{0}] Invoke({1}, {2}) Done", sw.Elapsed, methodName,  string.Join(", ", parameters));
                    return result;
                }
                catch (Exception ex) {
                    // The remaining count logged is retryCount - i - 1: with 5 attempts the first
                    // failure logs 4 and the last logs 0.
                    if (Log.IsDebugEnabled)
                        Log.DebugFormat("[{0}] Invoke({1}, {2}) Failed (Retry count: {4}) {3}", sw.Elapsed, methodName, string.Join(", ", parameters), ex, retryCount - i - 1);
                    lastError = ex;
                }
            }
            // Reached after the loop only when every attempt failed, since RetryCount is at least
            // 1.
            if (lastError != null) {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("[{0}] Invoke({1}, {2}) Failed. {3}", sw.Elapsed, methodName, string.Join(", ", parameters), lastError);
                throw lastError;
            }
            return null;
        }

        public System.Threading.Tasks.Task InvokeAsync(string methodName, params object[] parameters) {
            return this.InvokeCoreAsync(methodName, parameters, default(System.Threading.CancellationToken));
        }
        
        /// <summary>
        /// Awaits the core task and casts the first result element; an operation whose results
        /// array is empty throws IndexOutOfRangeException here.
        /// </summary>
        public async System.Threading.Tasks.Task<T> InvokeAsync<T>(string methodName, params object[] parameters) {
            object[] results = await this.InvokeCoreAsync(methodName, parameters, default(System.Threading.CancellationToken));
            return ((T)(results[0]));
        }
        
        public System.Threading.Tasks.Task InvokeAsync(string methodName, object[] parameters, System.Threading.CancellationToken cancellationToken) {
            return this.InvokeCoreAsync(methodName, parameters, cancellationToken);
        }
        
        /// <summary>
        /// Bridges the callback API to a task: a fresh Guid serves as the user state so CancelAsync
        /// can target this call, and the completion callback settles the TaskCompletionSource. Try
        /// methods are used because the token's registration and the completion callback can both
        /// try to settle it; whichever comes first wins and the other is ignored.
        /// </summary>
        protected System.Threading.Tasks.Task<object[]> InvokeCoreAsync(string methodName, object[] parameters, System.Threading.CancellationToken cancellationToken) {
            System.Threading.Tasks.TaskCompletionSource<object[]> tcs = new System.Threading.Tasks.TaskCompletionSource<object[]>();
            System.Guid id = System.Guid.NewGuid();
            if (cancellationToken.CanBeCanceled) {
                cancellationToken.Register(() => {
                        this.CancelAsync(id);
                        tcs.TrySetCanceled();
                    });
            }
            // Goes through the retrying overload, so the task settles only with the final
            // attempt's outcome; retries reuse the same id, keeping CancelAsync aimed at whichever
            // attempt is pending.
            this.InvokeAsync(methodName, parameters, ((x) => {
                        System.Web.Services.Protocols.InvokeCompletedEventArgs a = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(x));
                        if (a.Cancelled) {
                            tcs.TrySetCanceled();
                        }
                        else if ((a.Error != null)) {
                            tcs.TrySetException(a.Error);
                        }
                        else {
                            tcs.TrySetResult(a.Results);
                        }
                    }), id);
            return tcs.Task;
        }
        
        protected void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback) {
            this.InvokeAsync(methodName, parameters, callback, null);
        }

        protected void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState) {
            if (Log.IsDebugEnabled)
                Log.DebugFormat("InvokeAsync({0}, {1}, userState: {2})", methodName, string.Join(", ", parameters), userState);
            // The stopwatch is started here and passed through every retry, so logged elapsed
            // times cover all attempts from the first.
            this.InvokeAsync(methodName, parameters, callback, userState, RetryCount, Stopwatch.StartNew());
        }

        /// <summary>
        /// retryCount is the number of retries still allowed; it starts at RetryCount and drops by
        /// one per scheduled retry.
        /// </summary>
        void InvokeAsync(string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState, int retryCount, Stopwatch stopwatch) {
            // A call started without a user state gets a fresh Guid as its own token, which its
            // retries then reuse.
            if (userState == null) {
                userState = Guid.NewGuid();
                Log.DebugFormat("No user state for {0}. New user state: {1}", methodName, userState);
            }
            // The call starts without the caller's synchronization context, and its completion is
            // posted to that context. Mono's HTTP client awaits without ConfigureAwait(false) on the
            // thread that starts a request: started on the UI thread, the rest of the request (reading
            // its answer) was posted to that thread, and a synchronous call there then waited for one
            // of the two connections such requests held, until they timed out after 100 s.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                base.InvokeAsync(methodName, parameters, (x) => {
                    // With no captured context the completion is handled on whatever thread the
                    // base class reports it; otherwise it is posted back, so the callback and any
                    // retry run on the caller's context.
                    if (context == null)
                        OnInvokeAsyncCompleted(x, methodName, parameters, callback, userState, retryCount, stopwatch);
                    else
                        context.Post(y => OnInvokeAsyncCompleted(y, methodName, parameters, callback, userState, retryCount, stopwatch), x);
                }, userState);
            }
            finally {
                // Restored in finally so the caller's context is back in place even when
                // base.InvokeAsync throws.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
        
        /// <summary>
        /// Decides the outcome in a fixed order: unexpected state, cancellation, success, no
        /// retries left, WebException, other error. Every branch except the WebException one hands
        /// state to the callback and returns, so the callback runs once per call chain, with the
        /// last attempt's completion arguments.
        /// </summary>
        private void OnInvokeAsyncCompleted(object state, string methodName, object[] parameters, System.Threading.SendOrPostCallback callback, object userState, int retryCount, Stopwatch stopwatch) {
            var invokeCompletedEventArgs = state as InvokeCompletedEventArgs;
            if (invokeCompletedEventArgs == null) {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("[{0}] InvokeAsync({1}, {2}) has returned invalid state.", stopwatch.Elapsed, methodName, string.Join(", ", parameters));
                callback(state);
                return;
            }
            if (invokeCompletedEventArgs.Cancelled) {
                if (Log.IsDebugEnabled)
                    Log.DebugFormat("[{0}] InvokeAsync({1}, {2}) was cancelled.", stopwatch.Elapsed, methodName, string.Join(", ", parameters));
                callback(state);
                return;
            }
            var ex = invokeCompletedEventArgs.Error;
            if (ex == null) {
                if (Log.IsDebugEnabled)
                    Log.DebugFormat("[{0}] InvokeAsync({1}, {2}) done.", stopwatch.Elapsed, methodName, string.Join(", ", parameters));
                callback(state);
                return;
            }

            // Checked before the error type, so with retryCount 0 even a WebException is final.
            if (retryCount <= 0) {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("[{0}] InvokeAsync({1}, {2}) failed after multiple attempts. {3}", stopwatch.Elapsed, methodName, string.Join(", ", parameters), ex);
                callback(state);
                return;
            }

            // Only WebException is retried; any other error, such as a fault returned by the
            // service, goes straight to the callback.
            if (ex is System.Net.WebException) {
                if (Log.IsDebugEnabled)
                    Log.DebugFormat("[{0}] InvokeAsync({1}, {2}) failed. Retrying (Retry count remaining: {4}) {3}", stopwatch.Elapsed, methodName, string.Join(", ", parameters), ex, retryCount - 1);
                // Pause grows by 500 ms per retry already used: with RetryCount 5 the waits are
                // 1000, 1500, 2000, 2500 ms before attempts 2 to 5. The wait does not block the
                // thread; the retry starts afterwards on the current synchronization context.
                var retryScheduler = System.Threading.SynchronizationContext.Current != null
                    ? System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()
                    : System.Threading.Tasks.TaskScheduler.Default;
                // The retry passes the same userState and stopwatch and one fewer retry, and runs
                // on the scheduler chosen above, so it starts again from this context.
                System.Threading.Tasks.Task.Delay(1000 + (1000 / 2 * (RetryCount - retryCount))).ContinueWith(
                    _ => this.InvokeAsync(methodName, parameters, callback, userState, retryCount - 1, stopwatch),
                    retryScheduler);
                return;
            }

            if (Log.IsWarnEnabled)
                Log.WarnFormat("[{0}] InvokeAsync({1}, {2}) failed. {3}", stopwatch.Elapsed, methodName, string.Join(", ", parameters), ex);
            
            // Non-network failures are logged as warnings and reported without a retry.
            callback(state);
        }
        #endregion

        #region Events

        /// <summary>
        /// Adds a handler without a lock: reads the field, builds the combined delegate, and stores
        /// it only if the field still holds what was read; otherwise it loops with the newer value,
        /// so concurrent adds and removes keep each other's handlers. Casting through object lets
        /// the generic T reach Delegate.Combine; a T that isn't a delegate type fails the cast.
        /// </summary>
        private static void CombineHandler<T>(ref T field, T value) where T : class {
            T previous;
            T current = field;
            do {
                previous = current;
                T combined = (T)(object)System.Delegate.Combine((System.Delegate)(object)previous, (System.Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange(ref field, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Same compare-and-swap loop with Delegate.Remove; removing the last handler leaves null,
        /// and removing one that isn't present leaves the field as it was.
        /// </summary>
        private static void SubtractHandler<T>(ref T field, T value) where T : class {
            T previous;
            T current = field;
            do {
                previous = current;
                T remaining = (T)(object)System.Delegate.Remove((System.Delegate)(object)previous, (System.Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange(ref field, remaining, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Each event below keeps its handlers in a backing field updated only through
        /// CombineHandler and SubtractHandler, so adding and removing from several threads is
        /// atomic per event.
        /// </summary>
        public event DeletePointOfInterestCompletedEventHandler DeletePointOfInterestCompleted {
            add { CombineHandler(ref this.DeletePointOfInterestCompletedEvent, value); }
            remove { SubtractHandler(ref this.DeletePointOfInterestCompletedEvent, value); }
        }

        public event GetPointOfInterestRoutesCompletedEventHandler GetPointOfInterestRoutesCompleted {
            add { CombineHandler(ref this.GetPointOfInterestRoutesCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetPointOfInterestRoutesCompletedEvent, value); }
        }

        public event CreatePointOfInterestRouteCompletedEventHandler CreatePointOfInterestRouteCompleted {
            add { CombineHandler(ref this.CreatePointOfInterestRouteCompletedEvent, value); }
            remove { SubtractHandler(ref this.CreatePointOfInterestRouteCompletedEvent, value); }
        }

        public event UpdatePointOfInterestRouteCompletedEventHandler UpdatePointOfInterestRouteCompleted {
            add { CombineHandler(ref this.UpdatePointOfInterestRouteCompletedEvent, value); }
            remove { SubtractHandler(ref this.UpdatePointOfInterestRouteCompletedEvent, value); }
        }

        public event DeletePointOfInterestRouteCompletedEventHandler DeletePointOfInterestRouteCompleted {
            add { CombineHandler(ref this.DeletePointOfInterestRouteCompletedEvent, value); }
            remove { SubtractHandler(ref this.DeletePointOfInterestRouteCompletedEvent, value); }
        }

        public event GetPointOfInterestRoutePointsByRouteCompletedEventHandler GetPointOfInterestRoutePointsByRouteCompleted {
            add { CombineHandler(ref this.GetPointOfInterestRoutePointsByRouteCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetPointOfInterestRoutePointsByRouteCompletedEvent, value); }
        }

        public event RewritePointOfInterestRoutePointsCompletedEventHandler RewritePointOfInterestRoutePointsCompleted {
            add { CombineHandler(ref this.RewritePointOfInterestRoutePointsCompletedEvent, value); }
            remove { SubtractHandler(ref this.RewritePointOfInterestRoutePointsCompletedEvent, value); }
        }

        public event ReadObjectPointOfInterestRoutesCompletedEventHandler ReadObjectPointOfInterestRoutesCompleted {
            add { CombineHandler(ref this.ReadObjectPointOfInterestRoutesCompletedEvent, value); }
            remove { SubtractHandler(ref this.ReadObjectPointOfInterestRoutesCompletedEvent, value); }
        }

        public event UpdateObjectPointOfInterestRoutesCompletedEventHandler UpdateObjectPointOfInterestRoutesCompleted {
            add { CombineHandler(ref this.UpdateObjectPointOfInterestRoutesCompletedEvent, value); }
            remove { SubtractHandler(ref this.UpdateObjectPointOfInterestRoutesCompletedEvent, value); }
        }

        public event ImportAvlDataCompletedEventHandler ImportAvlDataCompleted {
            add { CombineHandler(ref this.ImportAvlDataCompletedEvent, value); }
            remove { SubtractHandler(ref this.ImportAvlDataCompletedEvent, value); }
        }

        public event GetClientGprsResponsesCompletedEventHandler GetClientGprsResponsesCompleted {
            add { CombineHandler(ref this.GetClientGprsResponsesCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetClientGprsResponsesCompletedEvent, value); }
        }

        public event GetObjectGprsCommandsCompletedEventHandler GetObjectGprsCommandsCompleted {
            add { CombineHandler(ref this.GetObjectGprsCommandsCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetObjectGprsCommandsCompletedEvent, value); }
        }

        public event GetClientGprsMessagesCompletedEventHandler GetClientGprsMessagesCompleted {
            add { CombineHandler(ref this.GetClientGprsMessagesCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetClientGprsMessagesCompletedEvent, value); }
        }

        public event SendGprsCommandCompletedEventHandler SendGprsCommandCompleted {
            add { CombineHandler(ref this.SendGprsCommandCompletedEvent, value); }
            remove { SubtractHandler(ref this.SendGprsCommandCompletedEvent, value); }
        }

        public event GetMobileOpertorsListCompletedEventHandler GetMobileOpertorsListCompleted {
            add { CombineHandler(ref this.GetMobileOpertorsListCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetMobileOpertorsListCompletedEvent, value); }
        }

        public event GetGprsCommandsCompletedEventHandler GetGprsCommandsCompleted {
            add { CombineHandler(ref this.GetGprsCommandsCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetGprsCommandsCompletedEvent, value); }
        }

        public event GetLoginLocationsCompletedEventHandler GetLoginLocationsCompleted {
            add { CombineHandler(ref this.GetLoginLocationsCompletedEvent, value); }
            remove { SubtractHandler(ref this.GetLoginLocationsCompletedEvent, value); }
        }

        /// <summary>
        /// Like the others, a null value passes through Combine and Remove without changing the
        /// handler list.
        /// </summary>
        public event UpdateLoginLocationsCompletedEventHandler UpdateLoginLocationsCompleted {
            add { CombineHandler(ref this.UpdateLoginLocationsCompletedEvent, value); }
            remove { SubtractHandler(ref this.UpdateLoginLocationsCompletedEvent, value); }
        }

        #endregion

    }
}
