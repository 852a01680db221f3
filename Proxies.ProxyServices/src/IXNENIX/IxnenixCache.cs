/*
 * Stores values per type: each type T gets its own concurrent dictionary keyed by TKey, held as
 * object and cast back on read, beside one cached load task per type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.IXNENIX
{
    internal class IxnenixCache
    {
        private readonly ConcurrentDictionary<Type, object> _cacheDict = new ConcurrentDictionary<Type, object>();
        private readonly ConcurrentDictionary<Type, Task> _cacheTaskDict = new ConcurrentDictionary<Type, Task>();

        public Task GetOrAddTask<T>(Func<Task> loader)
        {
            // Concurrent first calls may each run loader, but every caller receives the single
            // task that was stored.
            return _cacheTaskDict.GetOrAdd(typeof(T), (t) => loader());
        }


        public void AddObject<T, TKey>(TKey key, T value)
        {
            // The first TKey used for a T fixes the key type, so another TKey for that T throws
            // InvalidCastException.
            var dict = ((ConcurrentDictionary<TKey, T>)_cacheDict.GetOrAdd(typeof(T), (t) => new ConcurrentDictionary<TKey, T>()));
            dict[key] = value;
        }
        public T GetObject<T, TKey>(TKey key)
        {
            if (!_cacheDict.TryGetValue(typeof(T), out object valObj))
                return default(T);
            if (!((ConcurrentDictionary<TKey, T>)valObj).TryGetValue(key, out T val))
                return default(T);
            return val;
        }

        public List<T> GetAll<T>()
        {
            // Returns null rather than an empty list when nothing of type T was ever added.
            if (!_cacheDict.TryGetValue(typeof(T), out object valObj))
                return null;
            return ((System.Collections.IDictionary)valObj).Values.OfType<T>().ToList();
        }
    }
}
