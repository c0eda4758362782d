// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectionFilter: keeps objects whose DXF start name matches (code 0).
using System;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;

namespace Itjp.Ijcad.EditorInput
{
    public class SelectionFilter
    {
        private readonly TypedValue[] _values;

        public SelectionFilter(TypedValue[] value) { _values = value; }

        public TypedValue[] GetFilter() => _values;

        internal bool Accepts(DBObject obj)
        {
            var names = _values.Where(v => v.TypeCode == 0).SelectMany(v => ((string)v.Value).Split(',')).ToList();
            if (names.Count == 0) return true;
            var dxf = obj.GetRXClass().DxfName;
            return names.Any(n => string.Equals(n.Trim(), dxf, StringComparison.OrdinalIgnoreCase)
                || (n.Trim().Equals("LWPOLYLINE", StringComparison.OrdinalIgnoreCase) && obj is Polyline)
                || (n.Trim().Equals("TEXT", StringComparison.OrdinalIgnoreCase) && obj.GetType() == typeof(DBText))
                || (n.Trim().Equals("INSERT", StringComparison.OrdinalIgnoreCase) && obj is BlockReference));
        }
    }
}
