// Stand-in for Microsoft.Practices.EnterpriseLibrary.Common.Utility.EnumerableExtensions of the Enterprise Library common block: runs an action on each item.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
                action(item);
        }
    }
}
