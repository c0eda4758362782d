// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.KeywordCollection: the keywords of a prompt.
using System;
using System.Collections;
using System.Collections.Generic;
namespace Itjp.Ijcad.EditorInput
{
    public class KeywordCollection : IEnumerable
    {
        private readonly List<Keyword> _items = new List<Keyword>();

        public int Count => _items.Count;
        public Keyword this[int i] => _items[i];
        public string Default { get; set; }

        public void Add(string globalName) => Add(globalName, globalName, globalName);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName);
        public void Add(string globalName, string localName, string displayName) => _items.Add(new Keyword(globalName, localName, displayName));
        public void Clear() => _items.Clear();

        /// <summary>Finds the keyword whose local or global name starts with the typed text.</summary>
        internal Keyword Match(string input)
        {
            if (string.IsNullOrEmpty(input)) return null;
            foreach (var k in _items)
                if (string.Equals(k.LocalName, input, StringComparison.OrdinalIgnoreCase) || string.Equals(k.GlobalName, input, StringComparison.OrdinalIgnoreCase)) return k;
            foreach (var k in _items)
                if (k.LocalName.StartsWith(input, StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }

        public string GetDisplayString(bool showNoDefault) => string.Join("/", _items.ConvertAll(k => k.DisplayName));

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }
}
