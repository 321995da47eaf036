/*
 * Wraps another layout store so that saving can be paused and only one save runs at a time.
 * Overlapping or suspended save requests are dropped, not queued. SuspendSaving waits for a
 * running save by pumping Windows messages, then raises a counter that the returned token lowers
 * when disposed. With nested suspensions, saving resumes only after every token is disposed.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Windows.Forms;
using Jalterex.Logging;

namespace Jalterex.DevExpressExtensions.Layout.Store
{
    public class SuspendableLayoutStore<T> : ISuspendableLayoutStore<T>
        where T : ILayout
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SuspendableLayoutStore<T>));
        private readonly ILayoutStore<T> _layoutStore;
        private volatile int _suspendSavingCount;
        private volatile int _saving;
  
        public SuspendableLayoutStore( ILayoutStore<T> layoutStore )
        {
            _layoutStore = layoutStore;
        }

        public IDisposable SuspendSaving()
        {
            while( Interlocked.CompareExchange( ref _saving, 0, 0 ) != 0 )
            {
                Application.DoEvents();
            }

            Interlocked.Increment( ref _suspendSavingCount );
            
            return Disposable.Create( OnResumeSaving );
        }

        private void OnResumeSaving()
        {
            Interlocked.Decrement( ref _suspendSavingCount );
        }

        public bool IsSavingSuspended
        {
            get { return _suspendSavingCount != 0; }
        }

        public void SaveLayout( T layout, ILayoutKey layoutKey )
        {
            if( IsSavingSuspended )
            {
                return;
            }

            // Atomically claims the saving flag, so a call that arrives while another save is
            // running returns without saving.
            if( Interlocked.CompareExchange( ref _saving, 1, 0 ) != 0 )
            {
                return;
            }

            try
            {
                _layoutStore.SaveLayout( layout, layoutKey );
            }
            catch( System.Exception e )
            {
                // Failures in the inner store are logged and swallowed, and the finally block
                // clears the flag in either case.
                Log.ErrorFormat( "SaveLayout(layoutKey: {0}) Error: {1}", layoutKey.Value, e );
            }
            finally
            {
                Interlocked.Exchange( ref _saving, 0 );
            }
        }
    }
}
