/*
 * Applies a function to a shared reference without locks: it reads the value, computes a
 * replacement and retries until CompareExchange installs it against an unchanged reference, then
 * returns the replaced value.
 */
using System;
using System.Threading;

namespace Infrastructure.Common.Extensions
{
    public static class InterlockedEx
    {
        public static T CompareAndSwap<T>(ref T destination, Func<T, T> operation) where T : class
        {
            T comparand, result;

            do
            {
                comparand = destination;
                // The operation may run several times under contention, so it must not have side
                // effects.
                result    = operation(comparand);
            }
            while (Interlocked.CompareExchange(ref destination, result, comparand) != comparand);

            return comparand;
        }
    }
}
