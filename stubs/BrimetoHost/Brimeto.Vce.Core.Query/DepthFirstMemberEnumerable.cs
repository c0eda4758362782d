// Stand-in for Brimeto.Vce.Core.Query.DepthFirstMemberEnumerable of the host application's SDK: the members of a
// container and, depth first, those of the containers among them.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.Query
{
    public class DepthFirstMemberEnumerable : IEnumerable<ISnapIn>
    {
        private readonly IMemberManagement container;

        /// <summary>With searchHidden, hidden members are enumerated too (the stand-in hides none).</summary>
        public DepthFirstMemberEnumerable(IMemberManagement container, bool searchHidden = false)
        {
            this.container = container;
            SearchHidden = searchHidden;
        }

        public bool SearchHidden { get; }

        public IEnumerator<ISnapIn> GetEnumerator()
        {
            var pending = new Stack<IEnumerator<ISnapIn>>();
            if (container != null) pending.Push(container.GetEnumerator());
            while (pending.Count > 0)
            {
                IEnumerator<ISnapIn> current = pending.Peek();
                if (!current.MoveNext())
                {
                    pending.Pop();
                    continue;
                }
                ISnapIn member = current.Current;
                yield return member;
                if (member is IMemberManagement inner && !ReferenceEquals(inner, container)) pending.Push(inner.GetEnumerator());
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
