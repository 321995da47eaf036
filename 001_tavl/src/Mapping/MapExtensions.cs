using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

using Jalterex.Mapping;

namespace tavl.Mapping {
    public static class MapExtensions {
        /// <summary>
        /// The token source is never disposed. It only bounds the wait, and the returned task never
        /// faults on timeout.
        /// </summary>
        public static Task WaitForMapAsync(this IInterMap map, TimeSpan timeout) {
            var cancellationSource = new CancellationTokenSource();
            cancellationSource.CancelAfter(timeout);
            return WaitForMapAsync(map, cancellationSource.Token);
        }

        /// <summary>
        /// Polls every 500 ms until the map reports Enabled or the token is cancelled. Cancellation
        /// is swallowed, so the caller must check map.Enabled itself.
        /// </summary>
        public static async Task WaitForMapAsync(this IInterMap map, CancellationToken cancellationToken) {
            var stopwatch = Stopwatch.StartNew();
            try {
                while (!map.Enabled && !cancellationToken.IsCancellationRequested) {
                    await Task.Delay(500, cancellationToken);
                }
            }
            catch (OperationCanceledException) {
                // do nothing
            }
            stopwatch.Stop();

            if (map.Enabled) {
                MainForm.Log.DebugFormat("Map {0} loaded after {1}", map.ID, stopwatch.Elapsed);
            }
            else {
                MainForm.Log.WarnFormat("Map {0} not loaded after {1}", map.ID, stopwatch.Elapsed);
            }
        }

        public static void WaitForMap(this IInterMap map, TimeSpan timeout) {
            // Blocks the calling thread. The wait runs on the thread pool, so the awaits inside
            // WaitForMapAsync do not resume on the context of a UI thread blocked here.
            Task.Run(() => WaitForMapAsync(map, timeout)).GetAwaiter().GetResult();
        }
    }
}
