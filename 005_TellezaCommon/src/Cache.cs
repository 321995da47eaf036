/*
 * Keeps, for each integer id, a set of values stamped with the time each was added, and a timer
 * drops values older than a maximum age. Cache<T> maps ids to ObjectCache<T> instances and creates
 * an empty one the first time an id is asked for. Each timer tick passes the purge on to every
 * ObjectCache it holds. Each ObjectCache<T> pairs a hash set for membership tests with a linked
 * list of timestamped items, newest first, and changes both together under its own reader-writer
 * lock. All locking goes through the ReadWriteLockExtensions helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Telleza.Common {
  public sealed class Cache<T> : IDisposable {
    private readonly Dictionary<int,ObjectCache<T>> _cache=new Dictionary<int,ObjectCache<T>>();
    private readonly ReaderWriterLockSlim           _lock=new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
    private readonly TimeSpan                       _maxDuration;
    private readonly Timer                          _timer;


    /// <summary>
    /// The timer's due time is zero, so the first purge runs at once and then repeats every
    /// updateTimerFrequency. Each run removes items older than maxDuration, measured back from the
    /// moment of that run.
    /// </summary>
    public Cache(TimeSpan maxDuration,TimeSpan updateTimerFrequency) {
      _maxDuration=maxDuration;
      _timer=new Timer(PurgeTimerTick,default(object),TimeSpan.Zero,updateTimerFrequency);
    }


    /// <summary>
    /// Never returns null: a missing or null entry is replaced by a new empty ObjectCache. The
    /// check runs under the upgradeable read lock, which is upgraded to the write lock for the
    /// insert. Entries are never removed from the dictionary here.
    /// </summary>
    public ObjectCache<T> this[int objectId] {
      get {
        return _lock.UpgradableRead(() => {
          ObjectCache<T> value;
          if (_cache.TryGetValue(objectId,out value) && value!=null) {
            return value;
          }
          return _lock.Write(() => {
            if (!_cache.TryGetValue(objectId,out value) || value==null) {
              value=CreateObjectCache();
              _cache[objectId]=value;
            }
            return value;
          });
        });
      }
    }
    private static ObjectCache<T> CreateObjectCache() {
      return new ObjectCache<T>();
    }


    public bool Purge(TimeSpan maxDuration) {
      // Example: a maxDuration of 10 minutes at 12:00 UTC purges every item stamped before 11:50.
      return Purge(DateTime.UtcNow-maxDuration);
    }
    /// <summary>
    /// Copies the caches under a read lock and purges them outside it, so the indexer is not
    /// blocked meanwhile; caches added after the copy wait for the next purge. The
    /// non-short-circuit | makes every cache purge even after one has returned true, and the result
    /// is true if any of them removed something.
    /// </summary>
    public bool Purge(DateTime dateTime) {
      var caches=_lock.Read(() => _cache.Values.ToArray());
      return caches.Aggregate(false,(current,cache) => current|cache.Purge(dateTime));
    }

    private void PurgeTimerTick(object state) {
      Purge(_maxDuration);
    }


    public void Dispose() {
      _timer.Dispose();
    }
  }


  /// <summary>
  /// _values answers membership tests, while _items holds the same values with their creation times
  /// for purging, newest at the front. Every change updates both under _lock.
  /// </summary>
  public sealed class ObjectCache<T> {
    private readonly LinkedList<Item>     _items=new LinkedList<Item>();
    private readonly ReaderWriterLockSlim _lock=new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
    private readonly HashSet<T>           _values=new HashSet<T>();


    /// <summary>
    /// Null is rejected here, while Contains simply answers false for it. Returns false if the
    /// value is already present and keeps its original timestamp.
    /// </summary>
    public bool Add(T value) {
      if (value==null) {
        throw new ArgumentNullException("value");
      }
      return _lock.UpgradableRead(() => {
        if (_values.Contains(value)) {
          return false;
        }
        return _lock.Write(() => {
          if (_values.Add(value)) {
            _items.AddFirst(Item.Create(value));
            return true;
          }
          return false;
        });
      });
    }
    /// <summary>
    /// Filters out values already present and skips the write lock when nothing is new. All values
    /// added in one call share one timestamp. Duplicates within the input pass the filter but are
    /// caught by _values.Add, so AddRange(a,a,b) on an empty cache returns 2. Each value goes to
    /// the front, so the last new value ends up first.
    /// </summary>
    public int AddRange(IEnumerable<T> values) {
      if (values==null) {
        throw new ArgumentNullException("values");
      }
      return _lock.UpgradableRead(() => {
        var source=values.Where(x => !_values.Contains(x)).ToArray();
        if (source.Length==0) {
          return 0;
        }
        return _lock.Write(() => {
          var dateCreated=DateTime.UtcNow;
          var count=0;
          foreach (var item in source) {
            if (_values.Add(item)) {
              _items.AddFirst(new Item(dateCreated,item));
              ++count;
            }
          }
          return count;
        });
      });
    }
    public int AddRange(params T[] values) {
      return AddRange(values.AsEnumerable());
    }
    /// <summary>
    /// The value leaves _values first, then DeleteCore removes the first list node holding it;
    /// DeleteCore's own _values.Remove is then a no-op.
    /// </summary>
    public bool Remove(T value) {
      if (value==null) {
        throw new ArgumentNullException("value");
      }
      return _lock.UpgradableRead(() => {
        if (!_values.Contains(value)) {
          return false;
        }
        return _lock.Write(() => {
          if (!_values.Remove(value)) {
            return false;
          }
          return (DeleteCore(x => Equals(x.Value.Value,value))!=0);
        });
      });
    }
    /// <summary>
    /// Intersect yields each matching value once, so the result counts distinct values removed.
    /// </summary>
    public int RemoveRange(IEnumerable<T> values) {
      if (values==null) {
        throw new ArgumentNullException("values");
      }
      return _lock.UpgradableRead<int>(() => {
        var source=_values.Intersect(values).ToArray();
        if (source.Length==0) {
          return 0;
        }
        return _lock.Write(() => {
          var result=0;
          foreach (var item in source) {
            if (_values.Remove(item)) {
              DeleteCore(x => Equals(x.Value.Value,item));
              ++result;
            }
          }
          return result;
        });
      });
    }
    public int RemoveRange(params T[] values) {
      return RemoveRange(values.AsEnumerable());
    }
    public bool Contains(T value) {
      if (value==null) {
        return false;
      }
      return _lock.Read(() => _values.Contains(value));
    }
    public void Clear() {
      _lock.Write(() => {
        _values.Clear();
        _items.Clear();
      });
    }


    public bool Purge(TimeSpan maxDuration) {
      return Purge(DateTime.UtcNow-maxDuration);
    }
    /// <summary>
    /// Holds the write lock for the whole walk and returns true if at least one item was removed.
    /// </summary>
    public bool Purge(DateTime dateTime) {
      return _lock.Write(() => PurgeCore(dateTime));
    }

    private bool PurgeCore(DateTime dateTime) {
      // Walks every item from the newest and deletes each one older than dateTime, so items too
      // new do not end the walk.
      return (DeleteCore(x => x.Value.DateCreated<dateTime,deleteOnlyFirst:false,exitIfNotMatch:false)>0);
    }

    /// <summary>
    /// Walks from the newest item, removes each matching node from both collections and returns how
    /// many it removed. With deleteOnlyFirst it stops after the first removal; with exitIfNotMatch
    /// it stops at the first node that does not match.
    /// </summary>
    private int DeleteCore(Func<LinkedListNode<Item>,bool> match,bool deleteOnlyFirst=true,bool exitIfNotMatch=false) {
      var   count=0;
      var   item=_items.First;
      while (item!=null) {
        // Next is read before removal because a removed node no longer links to its neighbours.
        var next=item.Next;
        if (!match(item)) {
          if (exitIfNotMatch) {
            return count;
          }
          item=next;
          continue;
        }

        _items.Remove(item);
        _values.Remove(item.Value.Value);
        ++count;
        if (deleteOnlyFirst) {
          return count;
        }
        item=next;
      }
      return count;
    }


    /// <summary>
    /// An immutable pair of a value and the UTC time it was added.
    /// </summary>
    private struct Item {
      private readonly DateTime _dateCreated;
      private readonly T        _value;


      public Item(DateTime dateCreated,T value) {
        _dateCreated=dateCreated;
        _value=value;
      }

      public static Item Create(T value) {
        return new Item(DateTime.UtcNow,value);
      }
      public DateTime DateCreated {
        get {
          return _dateCreated;
        }
      }
      public T Value {
        get {
          return _value;
        }
      }
    }
  }
}
