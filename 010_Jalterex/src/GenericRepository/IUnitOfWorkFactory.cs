/*
 * Factory that opens units of work and ends them when finished.
 */
using System;

namespace Jalterex.GenericRepository
{
    public interface IUnitOfWorkFactory : IDisposable
    {
        IUnitOfWork BeginUnitOfWork();
        void EndUnitOfWork(IUnitOfWork unitOfWork);
    }
}
