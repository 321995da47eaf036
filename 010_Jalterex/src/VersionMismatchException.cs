using System;

namespace Jalterex
{
    /// <summary>
    /// Thrown when data written for one schema version is read by code that expects another.
    /// </summary>
    public class VersionMismatchException : Exception
    {
        public VersionMismatchException(string message)
            : base(message)
        {
        }
    }
}
