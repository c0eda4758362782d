// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a record's parameters by name (case ignored), in the order they were set.
using System;
using System.Collections.Generic;

namespace Brimeto.Core.CSD
{
    public class ParameterCollection : IParameterCollection
    {
        private readonly List<Parameter> items = new List<Parameter>();

        public IParameter ItemByName(string Name)
        {
            return items.Find(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerable<Parameter> Items { get { return items; } }

        /// <summary>Sets the value, adding the parameter when it is not there yet.</summary>
        public void Set(string name, object value)
        {
            IParameter p = ItemByName(name);
            if (p != null) p.Value = value;
            else items.Add(new Parameter(name, value));
        }

        public double GetDouble(string name, double fallback)
        {
            IParameter p = ItemByName(name);
            return p == null || p.Value == null ? fallback : Convert.ToDouble(p.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public ParameterCollection Copy()
        {
            ParameterCollection c = new ParameterCollection();
            foreach (Parameter p in items) c.Set(p.Name, p.Value);
            return c;
        }

        /// <summary>Same names and equal values (numbers within 1e-9).</summary>
        public bool SameAs(ParameterCollection other)
        {
            if (other == null || other.items.Count != items.Count) return false;
            foreach (Parameter p in items)
            {
                IParameter q = other.ItemByName(p.Name);
                if (q == null) return false;
                if (p.Value is double || q.Value is double)
                {
                    if (Math.Abs(Convert.ToDouble(p.Value) - Convert.ToDouble(q.Value)) > 1e-9) return false;
                }
                else if (!Equals(p.Value, q.Value)) return false;
            }
            return true;
        }
    }
}
