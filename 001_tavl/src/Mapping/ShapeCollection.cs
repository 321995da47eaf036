/*
 * Tracks shapes drawn on maps under a local integer id. Drawing renders a shape on the active map,
 * records each map's own shape id under a new local id, and returns that local id. Clearing looks
 * up the local id and removes the shape from each enabled map that holds it. A single-entry
 * semaphore serializes the public operations over the shared dictionary. Subclasses supply per-map
 * drawing and clearing; CircleCollection does this for circles and labels them only when zone
 * names are shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Mapping.Shapes;

namespace tavl.Mapping
{
    public abstract class ShapeCollection<T>
    {
        /// <summary>
        /// A SemaphoreSlim instead of lock lets DrawAsync hold the gate across awaits.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private ILog _log;
        /// <summary>
        /// Counter for local ids: the first id is 1, and ClearAll does not reset it, so ids are not
        /// reused.
        /// </summary>
        private int _id;
        
        /// <summary>
        /// Local id mapped to, for each map, the id that map gave the drawn shape.
        /// </summary>
        readonly Dictionary<int, Dictionary<IInterMap, int>> _shapes =
            new Dictionary<int, Dictionary<IInterMap, int>>();

        protected SemaphoreSlim Semaphore { get { return _semaphore; } }
        /// <summary>
        /// The logger is created on first use, named after the runtime subclass.
        /// </summary>
        protected ILog Log { get { return _log ?? (_log = LogManager.GetLogger(GetType())); } }
        protected bool ShowZoneNames { get { return AppConfig.Default.ShowZoneNames; } }

        public virtual int Draw(T shape, bool zoom)
        {
            var sw = Stopwatch.StartNew();
            _semaphore.Wait();
            try
            {
                var mapIds = new Dictionary<IInterMap, int>();
                foreach (IInterMap map in GetActiveMaps())
                {
                    int mapId = Draw(map, shape, zoom);
                    mapIds.Add(map, mapId);
                }
                // A local id is issued even when no map is active; its dictionary is then empty.
                return AddInternal(mapIds);
            }
            finally
            {
                _semaphore.Release();
                if (Log.IsDebugEnabled)
                {
                    // The elapsed time includes any wait for the semaphore.
                    Log.DebugFormat("Shape drawn in {0}", sw.Elapsed);
                }
            }
        }

        public virtual async Task<int> DrawAsync(T shape, bool zoom, CancellationToken cancellationToken = default(CancellationToken))
        {
            var sw = Stopwatch.StartNew();
            // The wait is synchronous and blocks the caller. A cancelled token throws before the
            // try, so Release is correctly skipped.
            _semaphore.Wait(cancellationToken);
            try
            {
                var mapIds = new Dictionary<IInterMap, int>();
                foreach (IInterMap map in GetActiveMaps())
                {
                    int mapId = await DrawAsync(map, shape, zoom, cancellationToken);
                    mapIds.Add(map, mapId);
                }
                return AddInternal(mapIds);
            }
            finally
            {
                _semaphore.Release();
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("Shape drawn in {0}", sw.Elapsed);
                }
            }
        }

        /// <summary>
        /// By default this runs the synchronous Draw through TaskUtils.Wrap; subclasses may
        /// override it with a truly asynchronous draw.
        /// </summary>
        protected virtual Task<int> DrawAsync(IInterMap map, T shape, bool zoom, CancellationToken cancellationToken)
        {
            return TaskUtils.Wrap(() => Draw(map, shape, zoom), cancellationToken);
        }

        protected abstract int Draw(IInterMap map, T shape, bool zoom);

        /// <summary>
        /// Removes every shape of this type from enabled maps, then forgets all local ids,
        /// including those of shapes on disabled maps.
        /// </summary>
        public virtual void ClearAll()
        {
            _semaphore.Wait();
            try
            {
                foreach (IInterMap map in GetAllMaps())
                {
                    if (map.Enabled)
                    {
                        ClearAllFromMap(map);
                    }
                }

                ClearShapeIdCache();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Returns false for an unknown id, or when any enabled map fails to remove its shape.
        /// </summary>
        public virtual bool Clear(int id)
        {
            _semaphore.Wait();
            try
            {
                return RemoveShapeId(id, ClearFromMap);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public virtual bool Clear(IEnumerable<int> ids)
        {
            _semaphore.Wait();
            try
            {
                return RemoveShapeIds(ids, ClearFromMap);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        protected abstract bool ClearFromMap(IInterMap map, int id);

        protected abstract void ClearAllFromMap(IInterMap map);

        protected virtual IEnumerable<IInterMap> GetAllMaps()
        {
            return MapsManager.Default.GetAllMaps();
        }

        protected virtual IEnumerable<IInterMap> GetActiveMaps()
        {
            // Lazy iterator: yields the active map only when at least one map exists, so drawing
            // with no maps records an empty entry.
            if (MapsManager.Default.GetAllMaps().Any())
            {
                yield return MapsManager.Default.GetActiveMap();
            }
        }

        /// <summary>
        /// Callers hold the semaphore, so Add on the dictionary cannot race; a repeated id cannot
        /// occur because the counter only increases.
        /// </summary>
        protected virtual int AddInternal(Dictionary<IInterMap, int> shape)
        {
            int id = Interlocked.Increment(ref _id);
            _shapes.Add(id, shape);
            return id;
        }

        /// <summary>
        /// Registers a shape already drawn elsewhere on one map, so it can be cleared by local id.
        /// </summary>
        public virtual int Add(IInterMap map, int mapShapeId)
        {
            _semaphore.Wait();
            try
            {
                var shape = new Dictionary<IInterMap, int> { { map, mapShapeId } };
                return AddInternal(shape);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        private bool TryRemove(int id, out Dictionary<IInterMap, int> shape)
        {
            if (_shapes.TryGetValue(id, out shape))
            {
                _shapes.Remove(id);
                return true;
            }
            return false;
        }

        public virtual Dictionary<int, int> MapIds(IInterMap map, IEnumerable<int> ids)
        {
            _semaphore.Wait();
            try
            {
                // GetValue falls back to -1, which excludes ids the map has no shape for; unknown
                // ids are dropped by the join. For example, ids {1, 2} where only 1 exists on the
                // map give {1: mapId}.
                var mapped = from id in ids
                             join shape in _shapes on id equals shape.Key
                             let value = shape.Value.GetValue(map, -1)
                             where value != -1
                             select new { Id = id, MapId = value };
                // ToDictionary runs the query inside the semaphore; a repeated input id makes it
                // throw ArgumentException.
                return mapped.ToDictionary(x => x.Id, x => x.MapId);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        private void ClearShapeIdCache()
        {
            _shapes.Clear();
        }

        /// <summary>
        /// Every id is processed even after a failure, so for {1, 99} with 99 unknown, shape 1 is
        /// still removed and the result is false.
        /// </summary>
        private bool RemoveShapeIds(IEnumerable<int> ids, Func<IInterMap, int, bool> removeFromMap)
        {
            bool allOK = true;
            foreach (int id in ids)
            {
                Dictionary<IInterMap, int> shape;
                bool removed = TryRemove(id, out shape);
                allOK &= removed;
                if (removed)
                {
                    foreach (IInterMap map in GetAllMaps())
                    {
                        int mapId;
                        if (shape.TryGetValue(map, out mapId))
                        {
                            if (map.Enabled)
                            {
                                allOK &= removeFromMap(map, mapId);
                            }

                            // Entries for disabled maps are dropped without being cleared from
                            // that map.
                            shape.Remove(map);
                        }
                    }
                }
            }
            return allOK;
        }

        private bool RemoveShapeId(int id, Func<IInterMap, int, bool> removeFromMap)
        {
            Dictionary<IInterMap, int> shape;
            bool allOK = TryRemove(id, out shape);
            if (!allOK)
            {
                return false;
            }

            foreach (IInterMap map in GetAllMaps())
            {
                int mapId;
                if (shape.TryGetValue(map, out mapId))
                {
                    if (map.Enabled)
                    {
                        allOK &= removeFromMap(map, mapId);
                    }
                    shape.Remove(map);
                }
            }

            return allOK;
        }
    }

    public sealed class CircleCollection : ShapeCollection<Circle>
    {
        protected override int Draw(IInterMap map, Circle shape, bool zoom)
        {
            // Without a non-blank name, or with zone names turned off, the circle is drawn without
            // a label.
            if (string.IsNullOrWhiteSpace(shape.Name) || !ShowZoneNames)
            {
                return map.DrawCircle(shape.Longitude, shape.Latitude, shape.Radius,
                    zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth);
            }
            return map.DrawCircle(shape.Longitude, shape.Latitude, shape.Radius,
                zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, shape.Name);
        }

        protected override bool ClearFromMap(IInterMap map, int id)
        {
            return map.ClearCircle(id);
        }

        protected override void ClearAllFromMap(IInterMap map)
        {
            map.ClearAllCircles();
        }
    }
}
