/*
 * Adds a lazy SkipLast that yields all but the final count elements, holding up to count items in
 * a queue.
 */
namespace Brimeto.Vce.ConnectedWorkspace
{
    using System;
    using System.Collections.Generic;

    public static class EnumerableExtensions
    {
        public static IEnumerable<T> SkipLast<T>(this IEnumerable<T> source, int count)
        {
            // Because this is an iterator, the exception surfaces on first enumeration, not at the
            // call.
            if (count < 1)
            {
                throw new ArgumentException($"Cannot skip {count}.");
            }

            var queue = new Queue<T>();

            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // For example, count 2 over 1,2,3,4 yields 1 then 2, while a source of count
                    // items or fewer yields nothing.
                    if (queue.Count == count)
                    {
                        yield return queue.Dequeue();
                    }

                    queue.Enqueue(enumerator.Current);
                }
            }
        }
    }
}
