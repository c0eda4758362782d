// Stand-in for Bentley.ECSystem.Session.ECSession of the EC system framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using System.Globalization;

namespace Bentley.ECSystem.Session
{
    /// <summary>A working session: named objects shared by the parts (e.g. the editor's workspace).</summary>
    public class ECSession
    {
        readonly Dictionary<string, object> _items = new Dictionary<string, object>();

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

        public CultureInfo UICulture { get; set; }
    }
}
