/*
 * Extension methods that run an asynchronous delegate on the thread pool while holding a slot of a
 * SemaphoreSlim. At most as many delegates run at once as the semaphore has free slots.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace tavl.Mapping
{
    public static class SemaphoreExtensions
    {
        public static Task Run(this SemaphoreSlim semaphore, Func<Task> action, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(async () =>
            {
                // Blocks a pool thread rather than awaiting. If the token is cancelled while
                // waiting, the exception is thrown before the try, so no slot is released that was
                // never taken.
                semaphore.Wait(cancellationToken);

                try
                {
                    await action();
                }
                finally
                {
                    // Releasing in finally frees the slot even when the delegate throws.
                    semaphore.Release();
                }
            }, cancellationToken);
        }


        /// <summary>
        /// Same as the non-generic Run, but returns the delegate's result.
        /// </summary>
        public static Task<TResult> Run<TResult>(this SemaphoreSlim semaphore, Func<Task<TResult>> function, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(async () =>
            {
                semaphore.Wait(cancellationToken);

                try
                {
                    TResult result = await function();
                    return result;
                }
                finally
                {
                    semaphore.Release();
                }
            }, cancellationToken);
        }
    }
}
