// Stand-in for the Realm .NET database (Realms package): an in-memory object store, one per
// configured path and shared by every instance opened on that path for the life of the process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Realms
{
    /// <summary>
    /// Add and Remove throw RealmInvalidTransactionException unless the calling thread is inside
    /// Write. Write holds the store's lock for the whole action and puts the object list back if
    /// the action throws. All copies the list under that lock and skips objects that are no longer
    /// managed.
    /// </summary>
    public class RealmException : Exception
    {
        public RealmException(string message) : base(message)
        {
        }
    }

    public class RealmDuplicatePrimaryKeyValueException : RealmException
    {
        public RealmDuplicatePrimaryKeyValueException(string message) : base(message)
        {
        }
    }

    public class RealmInvalidTransactionException : RealmException
    {
        public RealmInvalidTransactionException(string message) : base(message)
        {
        }
    }

    public class Realm
    {
        private sealed class Store
        {
            public readonly object Gate = new object();
            public readonly List<RealmObject> Objects = new List<RealmObject>();
            public int WriteDepth;
            public Thread Writer;
        }

        private static readonly ConcurrentDictionary<string, Store> _stores = new ConcurrentDictionary<string, Store>(StringComparer.Ordinal);

        private readonly Store _store;

        private Realm(RealmConfiguration config)
        {
            // Nothing is read from or written to a file at DatabasePath: the path only picks the
            // in-memory store, so a new process starts empty. The real Realm keeps the data in a
            // file at that path.
            _store = _stores.GetOrAdd(config.DatabasePath, _ => new Store());
        }

        public static Realm GetInstance(RealmConfiguration config = null)
        {
            return new Realm(config ?? RealmConfiguration.DefaultConfiguration);
        }

        /// <summary>
        /// Every stored object of type T. The query is live: each enumeration reads the objects
        /// stored at that moment, so removing while iterating is safe.
        /// </summary>
        public IQueryable<T> All<T>() where T : RealmObject
        {
            return Live<T>().AsQueryable();
        }

        private IEnumerable<T> Live<T>() where T : RealmObject
        {
            T[] snapshot;
            lock (_store.Gate)
            {
                snapshot = _store.Objects.OfType<T>().ToArray();
            }
            foreach (var item in snapshot)
            {
                if (item.ManagingRealm != null)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Runs the action as one write transaction: other writers wait until it ends, and if it
        /// throws, the objects added or removed inside it are put back as they were.
        /// </summary>
        public void Write(Action action)
        {
            // The lock stays held until the action ends, so reading through All on another thread
            // waits for the write to finish. The real Realm lets readers go on during a write.
            Monitor.Enter(_store.Gate);
            List<RealmObject> before = null;
            try
            {
                if (_store.WriteDepth > 0 && _store.Writer == Thread.CurrentThread)
                {
                    throw new RealmInvalidTransactionException("The Realm is already in a write transaction");
                }
                before = _store.Objects.ToList();
                _store.WriteDepth++;
                _store.Writer = Thread.CurrentThread;
                action();
            }
            catch when (before != null)
            {
                foreach (var removed in before.Except(_store.Objects))
                {
                    removed.ManagingRealm = this;
                }
                foreach (var added in _store.Objects.Except(before))
                {
                    added.ManagingRealm = null;
                }
                _store.Objects.Clear();
                _store.Objects.AddRange(before);
                throw;
            }
            finally
            {
                if (before != null)
                {
                    _store.WriteDepth--;
                    _store.Writer = null;
                }
                Monitor.Exit(_store.Gate);
            }
        }

        /// <summary>
        /// Stores the object. An object of the same type and primary key already stored is
        /// replaced when update is true, and is an error otherwise.
        /// </summary>
        public T Add<T>(T obj, bool update = false) where T : RealmObject
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            lock (_store.Gate)
            {
                EnsureInTransaction();
                if (obj.ManagingRealm != null)
                {
                    return obj;
                }

                var keyProperty = PrimaryKeyOf(obj.GetType());
                if (keyProperty != null)
                {
                    var key = keyProperty.GetValue(obj);
                    var existing = _store.Objects.FirstOrDefault(o => o.GetType() == obj.GetType() && Equals(keyProperty.GetValue(o), key));
                    if (existing != null)
                    {
                        if (!update)
                        {
                            throw new RealmDuplicatePrimaryKeyValueException($"An object of type {obj.GetType().Name} with primary key '{key}' is already stored");
                        }
                        _store.Objects.Remove(existing);
                        existing.ManagingRealm = null;
                    }
                }

                obj.ManagingRealm = this;
                _store.Objects.Add(obj);
                return obj;
            }
        }

        public void Remove(RealmObject obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            lock (_store.Gate)
            {
                EnsureInTransaction();
                if (obj.ManagingRealm == null || !_store.Objects.Remove(obj))
                {
                    throw new ArgumentException("The object is not stored in this realm", nameof(obj));
                }
                obj.ManagingRealm = null;
            }
        }

        private void EnsureInTransaction()
        {
            if (_store.WriteDepth == 0 || _store.Writer != Thread.CurrentThread)
            {
                throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction");
            }
        }

        private static PropertyInfo PrimaryKeyOf(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
        }
    }
}
