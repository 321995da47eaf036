/*
 * Turns the web service's event-based address lookup into a Task. Each call uses its own
 * TaskCompletionSource as the call's user state, so the completion handler can pick out its own
 * result, and Resolve maps the completion to a canceled, faulted or finished task. IsResponseValid
 * lets event-based callers rethrow a service error and read a cancellation as false.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Mapping;
using tavl.WebRef;

namespace tavl
{
    public static class ServiceExtensions
    {
        public static bool IsResponseValid(this AsyncCompletedEventArgs e) {
            if (e.Error != null)
                throw e.Error;
            return !e.Cancelled;
        }

        /// <summary>
        /// Takes latitude before longitude but passes them on as longitude then latitude. Without a
        /// source, the maps manager's configured reverse-geocoding source is used.
        /// </summary>
        public static Task<String> GetAddressAsync(this Service service, double latitude, double longitude, RevGeocodingSource? source = null, CancellationToken cancellationToken = new CancellationToken())
        {
            var revGeoSource = source ?? MapsManager.Default.RevGeocodingSource;
            return GetAddressAsync(service, TrackData.ClientId, Telleza.Common.ClientContext.Default.User.Id, longitude, latitude, (int)revGeoSource, cancellationToken);
        }

        private static Task<String> GetAddressAsync(this Service service, int clientId, int loginId, double lon, double lat, int revGeoSourceId, CancellationToken cancellationToken = new CancellationToken())
        {
            var completionSource = new TaskCompletionSource<String>();
            // A missing service or an already cancelled token returns a cancelled task and never
            // calls the service.
            if (service == null || cancellationToken.IsCancellationRequested) {
                completionSource.TrySetCanceled();
                return completionSource.Task;
            }
            
            if (cancellationToken.CanBeCanceled) {
                // A later cancellation marks the task cancelled and asks the service to stop the
                // call that has this user state; the TrySet calls in Resolve then leave the task
                // as it is.
                cancellationToken.Register(() => {
                                            completionSource.TrySetCanceled();
                                            service.CancelAsync(completionSource);
                                           });
            }

            // Each call subscribes its own handler, which ignores other calls' completions and is
            // removed again once its own completion arrives.
            GetAddressFromCoordinatesCompletedEventHandler handler = null;
            handler = (sender, e) => {
                if (!ReferenceEquals(e.UserState, completionSource)) return;
                service.GetAddressFromCoordinatesCompleted -= handler;
                OnGetAddressFromCoordinatesCompletedCompleted(sender, e);
            };
            service.GetAddressFromCoordinatesCompleted += handler;
            service.GetAddressFromCoordinatesAsync(clientId, loginId, lon, lat, revGeoSourceId, completionSource);
            return completionSource.Task;
        }

        private static void OnGetAddressFromCoordinatesCompletedCompleted(object sender, GetAddressFromCoordinatesCompletedEventArgs e)
        {
            e.Resolve(x => x.Result);
        }

        /// <summary>
        /// Returns false only when the user state is not a TaskCompletionSource of TResult.
        /// Cancellation is checked before errors, an exception thrown by the selector faults the
        /// task, and the TrySet calls leave an already completed task unchanged.
        /// </summary>
        private static bool Resolve<TAsyncCompletedEventArgs, TResult>(this TAsyncCompletedEventArgs e, Func<TAsyncCompletedEventArgs, TResult> resultSelector) where TAsyncCompletedEventArgs : AsyncCompletedEventArgs {
            var completionSource = e.UserState as TaskCompletionSource<TResult>;
            if (completionSource == null) 
                return false;

            if (e.Cancelled) {
                completionSource.TrySetCanceled();
                return true;
            }

            if (e.Error != null) {
                completionSource.TrySetException(e.Error);
                return true;
            }

            try {
                var result = resultSelector(e);
                completionSource.TrySetResult(result);
            }
            catch (Exception ex) {
                completionSource.TrySetException(ex);
            }
            return true;
        }
    }
}
