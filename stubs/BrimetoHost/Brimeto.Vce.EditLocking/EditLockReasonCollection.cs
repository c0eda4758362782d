// Stand-in for the host application's edit locking: a list of lock reasons.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.EditLocking;

namespace Brimeto.Vce.EditLocking
{
    public class EditLockReasonCollection : IEditLockReasonCollection
    {
        private readonly List<string> reasons = new List<string>();

        public EditLockReasonCollection(IEnumerable<string> reasons)
        {
            this.reasons.AddRange(reasons);
        }

        public bool IsEmpty => reasons.Count == 0;
        public IEnumerator<string> GetEnumerator() => reasons.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    
        public IReadOnlyCollection<string> GetReasons() => reasons;

        public void Add(IEditLockReasonCollection other) => reasons.AddRange(other);
}
}
