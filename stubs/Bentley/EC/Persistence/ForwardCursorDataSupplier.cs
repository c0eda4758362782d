// Stand-in for Bentley.EC.Persistence.ForwardCursorDataSupplier of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.EC.Persistence
{
    /// <summary>Supplies results once, front to back.</summary>
    public class ForwardCursorDataSupplier<T>
    {
        public ForwardCursorDataSupplier(IEnumerable<T> items) { Items = items; }
        public IEnumerable<T> Items { get; private set; }
    }
}
