// Stand-in for Brimeto.Vce.Utils.EnumerableExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Utils
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }

        /// <summary>The items whose key has not come before, in order.</summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in items)
                if (seen.Add(keySelector(item))) yield return item;
        }
    

        /// <summary>The items, each cast to the type given, as an array.</summary>
        public static T[] ToArrayCast<T>(this System.Collections.IEnumerable items) => items.Cast<T>().ToArray();

        /// <summary>Adds the item unless the list holds it already.</summary>
        public static void EnsureAdded<T>(this IList<T> items, T item)
        {
            if (!items.Contains(item)) items.Add(item);
        }

        /// <summary>Removes the item (every copy of it) if the list holds it.</summary>
        public static void EnsureRemoved<T>(this IList<T> items, T item)
        {
            while (items.Remove(item)) { }
        }
    }
}
