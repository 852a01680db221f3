/*
 * A pooling policy choice and a generic pool contract where GetObject hands out an item and
 * PutObject takes it back.
 */
using System.Collections.Concurrent;

namespace Infrastructure.Common.Helpers
{
    public enum PoolingPolicy
    {
        Reuse,
        AlwaysCreate,
        SingleInstance
    }

    public interface IObjectPool<T>
    {
        T GetObject();

        void PutObject(T item);
    }
}
