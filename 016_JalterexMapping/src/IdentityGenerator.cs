using System.Threading;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Hands out increasing ids starting after the seed. Concurrent callers never get the same
    /// value until the counter wraps.
    /// </summary>
    public sealed class IdentityGenerator
    {
        private volatile int _key;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityGenerator"/> class.
        /// </summary>
        public IdentityGenerator()
            : this(0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityGenerator"/> class with the specified seed.
        /// </summary>
        /// <param name="seed">The seed.</param>
        public IdentityGenerator(int seed)
        {
            _key = seed;
        }

        /// <summary>
        /// Gets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public int Current
        {
            get
            {
                return _key;
            }
        }

        /// <summary>
        /// Returns the next value.
        /// </summary>
        /// <returns>The next free value.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public int Next()
        {
            // With seed 5 the first call returns 6. At int.MaxValue the next value wraps to
            // int.MinValue.
            return Interlocked.Increment(ref _key);
        }
    }
}
