/*
 * Thread-safe reference counter. It raises Acquired when the count rises from zero to one and
 * Released when it falls back to zero, and it logs each call under the given name.
 */
using Jalterex.Logging;
using System;
using System.Threading;

namespace Telleza.Common
{
    public sealed class RefCounter
    {
        private int _count;
        public RefCounter(string name)
        {
            _name = name;
        }

        /// <summary>
        /// CompareExchange with 0 and 0 reads the count atomically without changing it.
        /// </summary>
        public int Count => Interlocked.CompareExchange(ref _count, 0, 0);

        private readonly string _name;

        public int Acquire()
        {
            if (Log.IsDebugEnabled)
                Log.DebugFormat("[{0} #{1}] Acquire", _name, GetHashCode());
            var result = Interlocked.Increment(ref _count);
            if (result <= 0)
                throw new InvalidOperationException("The ref counter state is not valid.");
            // Only the Acquire that takes the count from zero to one raises Acquired, on the
            // calling thread.
            if (result == 1)
                OnAcquired();
            return result;
        }

        public int Release()
        {
            if (Log.IsDebugEnabled)
                Log.DebugFormat("[{0} #{1}] Release", _name, GetHashCode());
            var result = Interlocked.Decrement(ref _count);
            // An unmatched Release throws, and the decrement that caused the throw is not undone.
            if (result < 0)
                throw new InvalidOperationException("The ref counter state is not valid.");
            if (result == 0)
                OnReleased();
            return result;
        }

        public event EventHandler Acquired;

        private void OnAcquired()
        {
            if (Log.IsInfoEnabled)
                Log.InfoFormat("[{0} #{1}] Acquired", _name, GetHashCode());
            Acquired?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Released;

        private void OnReleased()
        {
            if (Log.IsInfoEnabled)
                Log.InfoFormat("[{0} #{1}] Released", _name, GetHashCode());
            Released?.Invoke(this, EventArgs.Empty);
        }

        private static readonly ILog Log = LogManager.GetLogger(typeof(RefCounter));
    }
}
