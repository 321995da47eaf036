/*
 * Runs a synchronous callback as a task through Task.Factory.StartNew and reports its result,
 * exception or cancellation through a TaskCompletionSource. The outer task produces the inner
 * completion task, and Unwrap flattens the two so callers await a single Task<T>. The Action
 * overload reuses the generic one, with a null object as the result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Jalterex.Mapping
{
    public static class TaskUtils
    {
        public static Task Wrap(Action callback, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Wrap(() =>
            {
                callback();
                return (object) null;
            }, cancellationToken);
        }

        /// <summary>
        /// Wrap non async method callback
        /// </summary>
        /// <param name="callback">Non async method</param>
        /// <param name="cancellationToken">Request cancellation token</param>
        public static Task<T> Wrap<T>(Func<T> callback, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Factory.StartNew(
                // starting async task wrapper
                () =>
                {
                    // creating task completion source
                    TaskCompletionSource <T> tcs = new TaskCompletionSource<T>();

                    // StartNew skips a token that is already cancelled when it schedules; this
                    // check covers a cancellation that arrives between scheduling and running.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // cancelled before started
                        tcs.TrySetCanceled();

                        return tcs.Task;
                    }

                    CancellationTokenRegistration registration = default(CancellationTokenRegistration);
                    if (cancellationToken.CanBeCanceled)
                    {
                        // A cancellation during the callback marks the task cancelled at once. The
                        // task is returned only after callback() finishes, so callers still wait
                        // for it, and its result or exception is dropped because the later Try
                        // calls fail.
                        registration = cancellationToken.Register(
                            () =>
                            {
                                // invoked on cancellation
                                tcs.TrySetCanceled();
                            });
                    }

                    try
                    {
                        tcs.TrySetResult(callback());
                    }
                    catch (Exception ex)
                    {
                        tcs.TrySetException(ex);
                    }
                    finally
                    {
                        // When the token cannot be cancelled, this disposes a default
                        // registration, which does nothing.
                        registration.Dispose();
                    }

                    return tcs.Task;
                },
                cancellationToken)
                .Unwrap();
        }
    }
}
