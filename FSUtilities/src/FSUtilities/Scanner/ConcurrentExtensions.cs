using System.Collections.Concurrent;

namespace FSUtilities.Objects
{
    /// <summary>
    /// The Clear() that net48 lacks on the scanner's concurrent collections; a queue's tells how many elements it removed
    /// </summary>
    public static class ConcurrentExtensions
    {
        /// <summary>
        /// Drains until TryTake fails, so items added during the drain may be removed as well.
        /// </summary>
        public static void Clear<T>(this ConcurrentBag<T> bag)
        {
            T item;
            while (bag.TryTake(out item)) { }
        }

        /// <summary>
        /// The count lets DispatchWork take the discarded elements off the pending counter.
        /// </summary>
        public static int Clear<T>(this ConcurrentQueue<T> queue)
        {
            T item;
            int count = 0;
            while (queue.TryDequeue(out item)) count++;
            return count;
        }
    }
}
