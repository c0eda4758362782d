// Stand-in for Microsoft.Reporting.WinForms.ReportParameterInfoCollection (a report's parameters): lookup by name, null when absent.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection() : base(new System.Collections.Generic.List<ReportParameterInfo>())
        {
        }

        public ReportParameterInfo this[string name] =>
            this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        internal void Set(string name, IEnumerable values)
        {
            var old = this[name];
            if (old != null)
                Items.Remove(old);
            Items.Add(new ReportParameterInfo(name, values.Cast<string>()));
        }
    }
}
