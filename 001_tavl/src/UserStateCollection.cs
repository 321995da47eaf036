/*
 * Keeps a list of UserState items behind one lock so several threads can add, remove, look up and
 * index items. Every member except IsReadOnly locks SyncRoot before touching the inner list, and
 * values read under the lock are returned after it is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tavl;
namespace tavl
{
    internal class UserStateCollection : ICollection<UserState>
    {
        /// <summary>
        /// Created on the first read of SyncRoot. Every lock in the class uses it, and callers can
        /// lock it too when several calls must run as one step.
        /// </summary>
        object _syncRoot;
        IList<UserState> _list;

        //constructors
        public UserStateCollection()
        {
            _list = new List<UserState>();
        }


        //methods
        public void Add(UserState item)
        {
            lock (SyncRoot) //thread safe
            {
                _list.Add(item);
            }
        }

        public void Clear()
        {
            lock (SyncRoot) //thread safe
            {
                _list.Clear();
            }
        }

        public bool Contains(UserState item)
        {
            bool result;
            lock (SyncRoot) //thread safe
            {
                result = _list.Contains(item);
            }
            return result;
        }

        public void CopyTo(UserState[] array, int arrayIndex)
        {
            lock (SyncRoot) //thread safe
            {
                _list.CopyTo(array, arrayIndex);
            }
        }

        //properties
        public int Count 
        { 
            get 
            {
                int count;
                lock (SyncRoot) //thread safe
                {
                    count = _list.Count;
                }
                return count;
            } 
        }

        public bool IsReadOnly 
        { 
            get 
            { 
                return _list.IsReadOnly; 
            } 
        }

        /// <summary>
        /// Removes only the first matching item, and returns false when none matches, leaving the
        /// list unchanged.
        /// </summary>
        public bool Remove(UserState item)
        {
            bool result;
            lock (SyncRoot) //thread safe
            {
                result = _list.Remove(item);
            }
            return result;
        }

        /// <summary>
        /// The lock covers only getting the enumerator, and the iteration itself runs unlocked. A
        /// caller that loops while other threads add or remove items should hold SyncRoot for the
        /// whole loop.
        /// </summary>
        public IEnumerator<UserState> GetEnumerator()
        {
            IEnumerator<UserState> enumerator;
            lock (SyncRoot) //thread safe
            {
                enumerator = _list.GetEnumerator();
            }
            return enumerator;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            System.Collections.IEnumerator enumerator;
            lock (SyncRoot) //thread safe
            {
                enumerator = ((System.Collections.IEnumerable)_list).GetEnumerator();
            }
            return enumerator;
        }

        //indexers
        public UserState this[int index]
        {
            // An index below zero, or at or past Count, throws from the inner list while the lock
            // is held.
            get
            {
                UserState result;
                lock (SyncRoot) //thread safe
                {
                    result = _list[index];
                }
                return result;
            }
            set
            {
                lock (SyncRoot) //thread safe
                {
                    _list[index] = value;
                }
            }
        }

        
        public object SyncRoot
        {
            get
            {
                // CompareExchange stores the new object only if the field is still null. Threads
                // racing on first access therefore all lock the same object, and a losing thread's
                // extra object is dropped.
                if (_syncRoot == null) System.Threading.Interlocked.CompareExchange(ref _syncRoot, new object(), null);
                return _syncRoot;
            }
        }
    }
}
