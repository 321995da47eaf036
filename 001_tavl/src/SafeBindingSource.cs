using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// A BindingSource whose Count is read under a lock on SyncRoot, for access from more than one
    /// thread.
    /// </summary>
    public class SafeBindingSource : BindingSource
    {
        public SafeBindingSource()
            : base()
        {
            JoinCurrentChangedOnce();
        }

        public SafeBindingSource(IContainer container)
            : base(container)
        {
            JoinCurrentChangedOnce();
        }

        public SafeBindingSource(object dataSource, string dataMember)
            : base(dataSource, dataMember)
        {
            JoinCurrentChangedOnce();
        }

        /// <summary>
        /// Mono's BindingSource joins its currency manager's CurrentChanged twice, so it raised
        /// CurrentChanged twice for each change of the current item; its second join is left.
        /// </summary>
        private void JoinCurrentChangedOnce()
        {
            var joined = (EventHandler)typeof(BindingManagerBase).GetField("onCurrentChangedHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CurrencyManager);
            foreach (EventHandler again in joined.GetInvocationList().Where(x => x.Target == this).Skip(1))
            {
                CurrencyManager.CurrentChanged -= again;
            }
        }

        /// <summary>
        /// Gets number of records that can be browsed by the System.Windows.Forms.BindingSource.
        /// </summary>
        public override int Count
        {
            get
            {
                bool isLocked = false;
                int result;
                object syncObject = null;
                try
                {
                    // To protect shared resource from being accessed.
                    Monitor.Enter(syncObject = SyncRoot, ref isLocked);

                    result = base.Count;
                }
                finally
                {
                    // The lock object is stored before entering, so the same object is released
                    // even if SyncRoot changes in between.
                    if (isLocked)
                    {
                        Monitor.Exit(syncObject);
                    }
                }

                return result;
            }
        }
    }
}
