using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalterex.Logging;
using Telleza.Common;
using tavl.Properties;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    /// <summary>
    /// Represents a collection of <see cref="Pushpin"/> objects available on all maps (<see cref="IInterMap"/>).
    /// </summary>
    public sealed class PushpinCollection
    {
        /// <summary>
        /// Last issued collection-wide id. Ids are only ever incremented and never reused, so a
        /// cleared id cannot later refer to a different pushpin.
        /// </summary>
        private int _lastPushpinId;

        /// <summary>
        /// Allows one operation at a time. SemaphoreSlim is not reentrant, so the internal methods
        /// call each other directly; calling a public method from inside one of them would wait
        /// forever.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Maps a collection-wide pushpin id to the id each map gave that pushpin. This is a plain
        /// Dictionary, so it is touched only while the semaphore is held.
        /// </summary>
        private readonly Dictionary<int, Dictionary<IInterMap, int>> _pushpins = new Dictionary<int, Dictionary<IInterMap, int>>();
        /// <summary>
        /// Ids drawn through ShowAsync, which ClearSelectedAsync and the next ShowAsync remove.
        /// </summary>
        private readonly List<int> _selectedPushpins = new List<int>();

        private IEnumerable<IInterMap> GetAllMaps()
        {
            return MapsManager.Default.GetAllMaps();
        }

        /// <summary>
        /// Yields only the active map, and nothing when no maps exist, so drawing targets one map
        /// at most. Clearing, by contrast, walks all enabled maps.
        /// </summary>
        private IEnumerable<IInterMap> GetActiveMaps()
        {
            if (MapsManager.Default.GetAllMaps().Any())
            {
                yield return MapsManager.Default.GetActiveMap();
            }
        }

        /// <summary>
        /// Asynchronously draws the specified <see cref="Pushpin"/> on the map and returns the unique pushpin identifier on success.
        /// </summary>
        /// <param name="pushpin">The pushpin to draw</param>
        /// <param name="center">A boolean value which indicates whether the map should be center on the pushpin or not</param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A unique pushpin identifier</returns>
        public Task<int> DrawAsync(Pushpin pushpin, bool center, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await DrawInternalAsync(pushpin, center, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Asynchronously draws the specified collection of <see cref="Pushpin"/> objects on the map and returns a unique identifier for each drawn pushpin on success.
        /// </summary>
        /// <param name="pushpins">A list of pushpins to draw</param>
        /// <param name="zoom">A boolean value which indicates whether the map should auto-zoom to fit all the pushpins when all the markers are drawn or not</param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A dictionary of pushpins and their identifiers</returns>
        public Task<Dictionary<Pushpin, int>> DrawAsync(List<Pushpin> pushpins, bool zoom, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await DrawInternalAsync(pushpins, zoom, cancellationToken), cancellationToken);
        }

        private async Task<int> DrawInternalAsync(Pushpin pushpin, bool center, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The id is taken before any map call so that the tag is already set when the map
            // receives the pushpin.
            int id = Interlocked.Increment(ref _lastPushpinId);
            pushpin.Tag = id; // Set the pushpin tag, so we can access the pushpin buildInfo on the map mousedown event.

            var pushpins = new Dictionary<IInterMap, int>();
            int mapPushpinId;

            // With no maps, nothing is drawn, but the id is still recorded with an empty per-map
            // dictionary and returned.
            foreach (IInterMap map in GetActiveMaps())
            {
                mapPushpinId = await map.AddPushpinAsync(pushpin, center, cancellationToken);
                pushpins.Add(map, mapPushpinId);
            }

            _pushpins.Add(id, pushpins);
            return id;
        }

        private async Task<Dictionary<Pushpin, int>> DrawInternalAsync(List<Pushpin> pushpins, bool zoom, CancellationToken cancellationToken = default(CancellationToken))
        {
            var result = new Dictionary<Pushpin, Dictionary<IInterMap, int>>();
            // An empty list returns an empty result without touching any map.
            if (pushpins.Count <= 0)
            {
                return new Dictionary<Pushpin, int>();
            }

            foreach (IInterMap map in GetActiveMaps())
            {
                Dictionary<Pushpin, int> mapResult = await map.AddPushpinsAsync(pushpins, zoom, cancellationToken);
                // Pushpins that no map returned an id for get no collection id and are left out of
                // the result. For example, 3 pushpins with 2 ids returned gives 2 entries.
                foreach (Pushpin pushpin in pushpins)
                {
                    if (mapResult.TryGetValue(pushpin, out int id))
                    {
                        if (!result.TryGetValue(pushpin, out Dictionary<IInterMap, int> ids))
                        {
                            ids = new Dictionary<IInterMap, int>();
                            result.Add(pushpin, ids);
                        }
                        // The indexer replaces an existing entry where Add would throw if the same
                        // map is visited twice.
                        ids[map] = id; // Always overwrite the pushpin id
                    }
                }
            }

            var wentToTask = new Dictionary<Pushpin, int>();
            // Ids are issued only after every map has answered, so a pushpin gets exactly one
            // collection id however many maps drew it.
            foreach (KeyValuePair<Pushpin, Dictionary<IInterMap, int>> item in result)
            {
                Pushpin pushpin = item.Key;
                Dictionary<IInterMap, int> ids = item.Value;

                int id = Interlocked.Increment(ref _lastPushpinId);
                pushpin.Tag = id; // Set the pushpin tag, so we can access the pushpin buildInfo on the map mousedown event.
                _pushpins.Add(id, ids);
                wentToTask.Add(pushpin, id);
            }
            return wentToTask;
        }

        /// <summary>
        /// Asynchronously shows an already drawn <see cref="Pushpin"/> on the map and optionally hides previously shown pushpin(s) on success.
        /// </summary>
        /// <param name="pushpin">The pushpin to show</param>
        /// <param name="center">A boolean value which indicates whether the map should be center on the pushpin or not</param>
        /// <param name="clearSelected">
        /// A boolean value which indicates whether the map should clear previously shown pushpin(s) or not. Default to <c>true</c>.
        /// </param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A task that represents the asynchronous operation</returns>
        public Task ShowAsync(Pushpin pushpin, bool center, bool clearSelected = true, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await ShowInternalAsync(pushpin, center, clearSelected, cancellationToken), cancellationToken);
        }

        private async Task ShowInternalAsync(Pushpin pushpin, bool center, bool clearSelected, CancellationToken cancellationToken)
        {
            // The clear runs before the draw so the newly shown pushpin is not removed with the
            // old ones. ToArray takes a snapshot because clearing removes entries from
            // _selectedPushpins.
            if (clearSelected)
            {
                await ClearInternalAsync(_selectedPushpins.ToArray(), cancellationToken);
            }

            int id = await DrawInternalAsync(pushpin, center, cancellationToken);
            _selectedPushpins.Add(id);
        }

        /// <summary>
        /// Asynchronously clears the specified <see cref="Pushpin"/> from all maps (<see cref="IInterMap"/>) on success.
        /// </summary>
        /// <param name="pushpinId">A unique pushpin identifier</param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A boolean value on success</returns>
        public Task<bool> ClearAsync(int pushpinId, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await ClearInternalAsync(pushpinId, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Asynchronously clears a collection of <see cref="Pushpin"/> objects from all maps (<see cref="IInterMap"/>) on success.
        /// </summary>
        /// <param name="pushpinIds">A collection of unique pushpin identifiers</param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A boolean value on success</returns>
        public Task<bool> ClearAsync(ICollection<int> pushpinIds, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await ClearInternalAsync(pushpinIds, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Asynchronously clears all <see cref="Pushpin"/> objects from all maps (<see cref="IInterMap"/>) except the specified ones on success.
        /// </summary>
        /// <param name="ids">A collection of unique pushpin identifiers</param>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A boolean value on success</returns>
        public async Task<bool> ClearAllExceptAsync(ICollection<int> ids, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null or empty exception list returns true and clears nothing, rather than clearing
            // everything.
            if (ids == null || ids.Count <= 0)
            {
                return true;
            }

            return await _semaphore.Run(async () =>
            {
                // The keys are copied before the clear, because ClearInternalAsync removes entries
                // from _pushpins.
                var pushpinIds = _pushpins.Keys.ToHashSet();
                pushpinIds.ExceptWith(ids);

                return await ClearInternalAsync(pushpinIds, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Asynchronously clears all <see cref="Pushpin"/> objects from all maps (<see cref="IInterMap"/>) on success.
        /// </summary>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A boolean value on success</returns>
        public Task<bool> ClearAllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // ToArray takes a snapshot so that removing entries during the clear does not modify
            // the key collection being read.
            return _semaphore.Run(async () => await ClearInternalAsync(_pushpins.Keys.ToArray(), cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Asynchronously clears shown (selected) <see cref="Pushpin"/> objects from all maps (<see cref="IInterMap"/>) on success.
        /// </summary>
        /// <param name="cancellationToken">
        /// A cancellation token that can be used by other objects or threads to receive notice of cancellation. Defaults to <see cref="CancellationToken.None"/>.
        /// </param>
        /// <returns>A boolean value on success</returns>
        public Task<bool> ClearSelectedAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return _semaphore.Run(async () => await ClearInternalAsync(_selectedPushpins.ToArray(), cancellationToken), cancellationToken);
        }

        private async Task<bool> ClearInternalAsync(int pushpinId, CancellationToken cancellationToken)
        {
            // The id is removed from the selection even when it is unknown, so stale selected ids
            // are dropped.
            _selectedPushpins.Remove(pushpinId);

            if (!_pushpins.TryGetValue(pushpinId, out var pushpins))
            {
                // An unknown or already cleared id returns false without calling any map.
                return false;
            }

            bool result = true;
            // Disabled maps are skipped, yet the entry is still removed afterwards, so those maps
            // keep their pushpin with no id left to clear it by.
            foreach (IInterMap map in GetAllMaps().Where(x => x.Enabled))
            {
                Debug.Assert(_semaphore.CurrentCount == 0, "Access to screen should be from one thread at any given time!");
                // If cancellation happens partway through, it throws before the entry is removed,
                // so the id stays known and a later clear can retry it.
                cancellationToken.ThrowIfCancellationRequested();

                if (!pushpins.TryGetValue(map, out int mapPushpinId))
                {
                    continue;
                }
                // The result is true only if every map that held the pushpin reported success.
                result &= await map.ClearPushpinAsync(mapPushpinId, cancellationToken);
            }

            _pushpins.Remove(pushpinId);
            return result;
        }

        private async Task<bool> ClearInternalAsync(ICollection<int> pushpinIds, CancellationToken cancellationToken)
        {
            // An empty collection returns true at once.
            if (pushpinIds.Count <= 0)
            {
                return true;
            }

            // Ids missing from _pushpins are dropped by the join. The per-map ids are then grouped
            // by map so that each map gets a single clear call. The query is deferred and reads
            // _pushpins when the loop runs, so the removal below must stay after the loop.
            var groups = pushpinIds.Join(_pushpins, x => x, x => x.Key, (x, y) => y.Value)
                                   .SelectMany(x => x)
                                   .GroupBy(x => x.Key, x => x.Value);
            // Execute clear pushpins in all maps (by group).
            foreach (var group in groups)
            {
                Debug.Assert(_semaphore.CurrentCount == 0, "Access to screen should be from one thread at any given time!");
                cancellationToken.ThrowIfCancellationRequested();

                var timer = Stopwatch.StartNew();
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Clearing pushpins from map ...");
                }

                IInterMap map = group.Key;
                // A disabled map is skipped for its whole group, and its ids are still forgotten
                // below.
                if (!map.Enabled)
                {
                    continue;
                }

                List<int> mapPushpinIds = group.ToList();
                if (mapPushpinIds.Count > 0)
                {
                    // The map's return value is not checked; this method always reports true once
                    // the loop completes.
                    await map.ClearPushpinsAsync(mapPushpinIds, cancellationToken);
                }

                timer.Stop();
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("Cleared pushpins from map in {0}", timer.Elapsed);
                }
            }

            // Remove pushpins and selected pushpins from the internal collections.
            foreach (int pushpinId in pushpinIds)
            {
                _pushpins.Remove(pushpinId);
                _selectedPushpins.Remove(pushpinId);
            }

            return true;
        }

        private static readonly ILog Log = LogManager.GetLogger(typeof(PushpinCollection));
    }
}
