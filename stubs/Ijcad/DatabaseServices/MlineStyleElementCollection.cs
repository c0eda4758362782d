// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MlineStyleElementCollection: the lines of a multiline style, kept by offset.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Itjp.Ijcad.DatabaseServices
{
    public class MlineStyleElementCollection : IEnumerable<MlineStyleElement>
    {
        private readonly List<MlineStyleElement> _items = new List<MlineStyleElement>();

        public int Count => _items.Count;
        public MlineStyleElement this[int index] => _items[index];

        /// <summary>Adds the element; the list stays ordered from the largest offset down.</summary>
        public int Add(MlineStyleElement element, bool checkOffset)
        {
            _items.Add(element);
            _items.Sort((a, b) => b.Offset.CompareTo(a.Offset));
            return _items.IndexOf(element);
        }

        public void RemoveAt(int index) => _items.RemoveAt(index);
        public IEnumerator<MlineStyleElement> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
