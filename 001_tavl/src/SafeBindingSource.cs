using System.ComponentModel;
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
        }

        public SafeBindingSource(IContainer container)
            : base(container)
        {
        }

        public SafeBindingSource(object dataSource, string dataMember)
            : base(dataSource, dataMember)
        {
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
