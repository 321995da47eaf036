/*
 * Runs a delegate inside ReaderWriterLockSlim's read, write or upgradeable-read mode and releases
 * the lock in a finally block, even if the delegate throws. A timeout of -1 waits without limit,
 * and the generic overloads return the delegate's result.
 */
using System;
using System.Threading;

namespace Telleza.Common {
  public static class ReadWriteLockExtensions {
    public static void Read(this ReaderWriterLockSlim @lock,Action action) {
      @lock.TryEnterReadLock(-1);
      try {
        action();
      }
      finally {
        @lock.ExitReadLock();
      }
    }
    public static T Read<T>(this ReaderWriterLockSlim @lock,Func<T> func) {
      @lock.TryEnterReadLock(-1);
      try {
        return func();
      }
      finally {
        @lock.ExitReadLock();
      }
    }
    public static void Write(this ReaderWriterLockSlim @lock,Action action) {
      @lock.TryEnterWriteLock(-1);
      try {
        action();
      }
      finally {
        @lock.ExitWriteLock();
      }
    }
    public static T Write<T>(this ReaderWriterLockSlim @lock,Func<T> func) {
      @lock.TryEnterWriteLock(-1);
      try {
        return func();
      }
      finally {
        @lock.ExitWriteLock();
      }
    }
    /// <summary>
    /// Only one thread at a time can hold upgradeable mode, while plain readers may still enter.
    /// Calling Write inside it upgrades to the write lock, and the caches nest their
    /// check-then-modify steps this way.
    /// </summary>
    public static void UpgradableRead(this ReaderWriterLockSlim @lock,Action action) {
      @lock.TryEnterUpgradeableReadLock(-1);
      try {
        action();
      }
      finally {
        @lock.ExitUpgradeableReadLock();
      }
    }
    public static T UpgradableRead<T>(this ReaderWriterLockSlim @lock,Func<T> func) {
      @lock.TryEnterUpgradeableReadLock(-1);
      try {
        return func();
      }
      finally {
        @lock.ExitUpgradeableReadLock();
      }
    }
  }
}
