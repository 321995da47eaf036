/*
 * Transaction that is either committed or rolled back, then disposed.
 */
using System;

namespace Jalterex.GenericRepository
{
    public interface ITransaction : IDisposable
    {
        void Rollback();
        void Commit();
    }
}
