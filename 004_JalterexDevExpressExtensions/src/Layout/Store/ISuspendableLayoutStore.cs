/*
 * Layout store whose saving pauses until the returned token is disposed.
 */
using System;

namespace Jalterex.DevExpressExtensions.Layout.Store
{
    public interface ISuspendableLayoutStore<in T> : ILayoutStore<T>
        where T : ILayout
    {
        IDisposable SuspendSaving();
    }
}
