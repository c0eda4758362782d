// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.SelectionFilter: keeps objects whose DXF start name (code 0),
// layer (8) and extended-data application (1001) match, with wildcards; -4 "<or"/"<and"/"<not" groups combine them.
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
            int i = 0;
            return EvaluateAll(obj, ref i, null);
        }

        /// <summary>All items up to the closing operator (or the end) must hold.</summary>
        private bool EvaluateAll(DBObject obj, ref int i, string closing)
        {
            bool result = true;
            while (i < _values.Length)
            {
                if (IsOperator(_values[i], closing)) { i++; return result; }
                result &= EvaluateItem(obj, ref i);
            }
            return result;
        }

        private bool EvaluateItem(DBObject obj, ref int i)
        {
            var v = _values[i];
            if (v.TypeCode == -4)
            {
                var op = ((string)v.Value).Trim().ToLowerInvariant();
                i++;
                switch (op)
                {
                    case "<or":
                        bool any = false;
                        while (i < _values.Length && !IsOperator(_values[i], "or>")) any |= EvaluateItem(obj, ref i);
                        i++;
                        return any;
                    case "<and":
                        return EvaluateAll(obj, ref i, "and>");
                    case "<not":
                        bool inner = EvaluateItem(obj, ref i);
                        if (i < _values.Length && IsOperator(_values[i], "not>")) i++;
                        return !inner;
                    default:
                        return true;
                }
            }
            i++;
            return Test(obj, v);
        }

        private static bool IsOperator(TypedValue v, string op)
            => op != null && v.TypeCode == -4 && string.Equals(((string)v.Value).Trim(), op, StringComparison.OrdinalIgnoreCase);

        private static bool Test(DBObject obj, TypedValue v)
        {
            switch (v.TypeCode)
            {
                case 0:
                    var dxf = obj.GetRXClass().DxfName;
                    return ((string)v.Value).Split(',').Any(n => Wildcard(n.Trim(), dxf)
                        || (n.Trim().Equals("LWPOLYLINE", StringComparison.OrdinalIgnoreCase) && obj is Polyline)
                        || (n.Trim().Equals("TEXT", StringComparison.OrdinalIgnoreCase) && obj.GetType() == typeof(DBText))
                        || (n.Trim().Equals("INSERT", StringComparison.OrdinalIgnoreCase) && obj is BlockReference));
                case 8:
                    return obj is Entity e && ((string)v.Value).Split(',').Any(n => Wildcard(n.Trim(), e.Layer));
                case 1001:
                    var xdata = obj.XData;
                    if (xdata == null) return false;
                    var apps = xdata.AsArray().Where(t => t.TypeCode == (short)DxfCode.ExtendedDataRegAppName).Select(t => (string)t.Value).ToList();
                    return ((string)v.Value).Split(',').Any(n => apps.Any(a => Wildcard(n.Trim(), a)));
                default:
                    return true;
            }
        }

        /// <summary>Matches with * and ? wildcards, ignoring case.</summary>
        private static bool Wildcard(string pattern, string text)
        {
            var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? "", regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
