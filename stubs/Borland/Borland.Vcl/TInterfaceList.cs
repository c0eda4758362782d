// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): a thread-safe list of interface references.
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TInterfaceList
    {
        private readonly List<object> items = new List<object>();

        public int Count { get { lock (items) return items.Count; } }

        public object this[int index]
        {
            get { lock (items) return items[index]; }
            set { lock (items) items[index] = value; }
        }

        public object get_Items(int index) { return this[index]; }

        public int Add(object item) { lock (items) { items.Add(item); return items.Count - 1; } }

        public int IndexOf(object item) { lock (items) return items.IndexOf(item); }

        public int Remove(object item)
        {
            lock (items)
            {
                int i = items.IndexOf(item);
                if (i >= 0) items.RemoveAt(i);
                return i;
            }
        }

        public void Delete(int index) { lock (items) items.RemoveAt(index); }

        public void Clear() { lock (items) items.Clear(); }

        public void Lock() { System.Threading.Monitor.Enter(items); }

        public void Unlock() { System.Threading.Monitor.Exit(items); }

        public void Free() { Clear(); }
    }
}
