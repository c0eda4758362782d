// Stand-in for Microsoft.Reporting.WinForms.ReportParameterInfo (a report parameter as the report holds it): its name and current values.
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IEnumerable<string> values)
        {
            Name = name;
            Values = new List<string>(values).AsReadOnly();
        }

        public string Name { get; }

        public IList<string> Values { get; }
    }
}
