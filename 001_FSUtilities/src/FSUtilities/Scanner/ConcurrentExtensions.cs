using System.Collections.Concurrent;

namespace FSUtilities.Objects
{
    /// <summary>
    /// The Clear() that net48 lacks on the scanner's concurrent collections
    /// </summary>
    public static class ConcurrentExtensions
    {
        public static void Clear<T>(this ConcurrentBag<T> bag)
        {
            T item;
            while (bag.TryTake(out item)) { }
        }

        public static void Clear<T>(this ConcurrentQueue<T> queue)
        {
            T item;
            while (queue.TryDequeue(out item)) { }
        }
    }
}
