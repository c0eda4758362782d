// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a native engine list of objects, filled before it is passed to a native call.
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Sde
{
    public class List : HandleObject, IEnumerable<SdeObject>
    {
        private readonly List<SdeObject> items = new List<SdeObject>();

        public List()
        {
            Register();
        }

        public int Count => items.Count;

        public SdeObject this[int index] => items[index];

        public void Add(SdeObject item)
        {
            items.Add(item);
        }

        public IEnumerator<SdeObject> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        protected override void Delete()
        {
            items.Clear();
            opaque = default(SdeOpaquePtr);
        }
    }
}
