/*
 * Splits arrays into fixed-size chunks and runs an async delegate over a sequence with a cap on
 * how many calls are pending at once. The action-only ParallelForEachAsync wraps its action in a
 * function returning 0 and hands off to the generic overload. That overload throttles with a
 * semaphore, gathers results and exceptions in concurrent bags, and throws every collected
 * exception together only after all started tasks have finished. Results come back in no
 * particular order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.MonSol.ClientLib.Extensions
{
    internal static class EnumerableExtensions
    {
        public static IEnumerable<IEnumerable<T>> Split<T>(this T[] array, int size)
        {
            // The float division rounds the chunk count up: 10 items with size 4 gives 2.5, so i
            // runs 0, 1, 2 and yields chunks of 4, 4 and 2. Each chunk is a deferred Skip/Take,
            // evaluated when it is enumerated.
            for (int i = 0; i < (float)array.Length / size; i++)
            {
                yield return array.Skip(i * size).Take(size);
            }
        }

        public static async Task ParallelForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> asyncAction, int maxDegreeOfParallelism = 6)
        {
            // The dummy result lets the action reuse the result-collecting overload, and the bag
            // of zeros is discarded.
            Func<T, Task<int>> asyncFunc = async (t) =>
            {
                await asyncAction(t);
                return 0;
            };

            await source.ParallelForEachAsync<T, int>(asyncFunc, maxDegreeOfParallelism);
        }

        /// <summary>
        /// Executes the specified asynchronous task for each item in the specified source.
        /// https://blogs.msdn.microsoft.com/pfxteam/2012/03/05/implementing-a-simple-foreachasync-part-2/
        /// </summary>
        /// <returns>Bag of results from the async value processing. Consume this result if "asyncFunc" returns non-void result</returns>
        public static async Task<IEnumerable<R>> ParallelForEachAsync<T, R>(this IEnumerable<T> source, Func<T, Task<R>> asyncFunc, int maxDegreeOfParallelism = 6)
        {
            var results = new ConcurrentBag<R>();

            // Materialised once, so the emptiness check and the loop don't enumerate the source
            // twice.
            var sourceArray = source.ToList();
            if (!sourceArray.Any())
            {
                return results;
            }

            if (maxDegreeOfParallelism <= 0)
            {
                maxDegreeOfParallelism = 1;
            }

            var exceptions = new ConcurrentBag<Exception>();
            var tasks = new List<Task>();
            using (var throttler = new SemaphoreSlim(maxDegreeOfParallelism))
            {
                foreach (var item in sourceArray)
                {
                    // Waits for a free slot before starting the next item, so at most
                    // maxDegreeOfParallelism calls are pending at a time.
                    await throttler.WaitAsync();
                    var task = asyncFunc(item).ContinueWith(t =>
                    {
                        try
                        {
                            if (t.Exception != null)
                            {
                                foreach (var e in t.Exception.InnerExceptions)
                                {
                                    exceptions.Add(e);
                                }
                            }
                            else
                            {
                                results.Add(t.Result);
                            }
                        }
                        finally
                        {
                            throttler.Release();
                        }
                    });

                    tasks.Add(task);
                }
                // WhenAll sits inside the using block, so every continuation has released its slot
                // before the semaphore is disposed.
                await Task.WhenAll(tasks.ToArray());
            }

            if (exceptions.Count > 0)
            {
                throw new AggregateException(exceptions);
            }

            return results;
        }
    }
}
