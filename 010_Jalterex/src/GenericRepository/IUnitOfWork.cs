using System;

namespace Jalterex.GenericRepository
{
    /// <summary>
    /// A unit of work handed out by IUnitOfWorkFactory.BeginUnitOfWork and handed back to
    /// EndUnitOfWork.
    /// </summary>
    public interface IUnitOfWork
    {
    }
}
