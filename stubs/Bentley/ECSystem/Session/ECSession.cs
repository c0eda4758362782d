// Stand-in for Bentley.ECSystem.Session.ECSession of the EC system framework (not available here): written from what the Bentley parts call.
using System.Globalization;

namespace Bentley.ECSystem.Session
{
    /// <summary>A working session: named objects shared by the parts (e.g. the editor's workspace).</summary>
    public class ECSession : Bentley.Collections.IHasNamedValues
    {
        readonly Bentley.Collections.NamedValueBag _items = new Bentley.Collections.NamedValueBag();

        public ECSession()
        {
            UICulture = CultureInfo.CurrentUICulture;
        }

        public object this[string key]
        {
            get { object v; return _items.TryGetValue(key, out v) ? v : null; }
            set { _items[key] = value; }
        }

        public bool Contains(string key) { return _items.ContainsKey(key); }

        public void Add(string key, object value) { _items.Add(key, value); }

        public Bentley.Collections.NamedValueBag NamedValues { get { return _items; } }

        public CultureInfo UICulture { get; set; }
    }
}
