/*
 * Adds an item only when the collection's Contains reports it missing, so duplicates by that
 * collection's equality are skipped.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Extensions
{
    public static class CollectionExtantion
    {
        public static void AddDistict<T>(this ICollection<T> collection, T item) where T : class
        {
            if (!collection.Contains(item))
            {
                collection.Add(item);
            }
        }
    }
}
