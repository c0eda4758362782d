// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Contnrs unit): a last-in first-out stack of objects.
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TObjectStack
    {
        private readonly List<object> items = new List<object>();

        public int Count() { return items.Count; }

        public bool AtLeast(int count) { return items.Count >= count; }

        public object Push(object item) { items.Add(item); return item; }

        public object Pop()
        {
            if (items.Count == 0) return null;
            object item = items[items.Count - 1];
            items.RemoveAt(items.Count - 1);
            return item;
        }

        public object Peek() { return items.Count == 0 ? null : items[items.Count - 1]; }

        public void Free() { items.Clear(); }
    }
}
