using System;
using System.Collections.Concurrent;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Creates object pools.
    /// </summary>
    public static class ObjectPool
    {
        public static ObjectPool<T> GetObjectPool<T>(Func<T> factory, PoolingPolicy policy) => new ObjectPool<T>(factory, policy);
    }

    /// <summary>
    /// Hands out objects made by the factory. Reuse keeps returned objects for later borrowers,
    /// AlwaysCreate makes a new object for each borrower, SingleInstance shares one object.
    /// </summary>
    public class ObjectPool<T> : IObjectPool<T>
    {
        private readonly Func<T> _factory;
        private readonly PoolingPolicy _policy;
        private readonly ConcurrentBag<T> _items = new ConcurrentBag<T>();
        private readonly Lazy<T> _single;

        public ObjectPool(Func<T> factory, PoolingPolicy policy)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
            _policy = policy;
            _single = new Lazy<T>(factory);
        }

        public T GetObject()
        {
            switch (_policy)
            {
                case PoolingPolicy.SingleInstance:
                    return _single.Value;
                case PoolingPolicy.Reuse:
                    return _items.TryTake(out var item) ? item : _factory();
                default:
                    return _factory();
            }
        }

        public void PutObject(T item)
        {
            if (_policy == PoolingPolicy.Reuse)
                _items.Add(item);
        }

        /// <summary>
        /// Borrows an object; disposing the returned wrapper puts it back.
        /// </summary>
        public PooledObject Get() => new PooledObject(this, GetObject());

        public sealed class PooledObject : IDisposable
        {
            private ObjectPool<T> _pool;

            internal PooledObject(ObjectPool<T> pool, T value)
            {
                _pool = pool;
                Value = value;
            }

            public T Value { get; }

            public void Dispose() => System.Threading.Interlocked.Exchange(ref _pool, null)?.PutObject(Value);
        }
    }
}
