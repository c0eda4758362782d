// Stand-in for Bentley.EC.Persistence.PageableContainer of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.EC.Persistence
{
    /// <summary>Results held in pages of a fixed size.</summary>
    public class PageableContainer<T> : System.IDisposable
    {
        readonly List<T> _all;
        readonly int _pageSize;

        public PageableContainer(IEnumerable<T> items, int pageSize)
        {
            _all = new List<T>(items);
            _pageSize = pageSize <= 0 ? int.MaxValue : pageSize;
        }

        public int PageCount { get { return _all.Count == 0 ? 0 : (int)(((long)_all.Count + _pageSize - 1) / _pageSize); } }
        public IEnumerable<T> ElementsInAllPages { get { return _all; } }

        public void Dispose() { _all.Clear(); }
    }
}
