// Stand-in for the CAD library's Teigha.Runtime.Dictionary: a named-value dictionary of library properties.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.Runtime
{
    [Serializable]
    public class Dictionary : IDisposable
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public bool Contains(string key) => _values.ContainsKey(key);
        public void AtPut(string key, RxVariant value) { _values[key] = value; }
        public object this[string key] => _values[key];
        public void Dispose() { }
    }
}
