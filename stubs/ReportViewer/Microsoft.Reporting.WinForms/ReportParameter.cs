// Stand-in for Microsoft.Reporting.WinForms.ReportParameter (a parameter value handed to a report): a name and its values.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter()
        {
        }

        public ReportParameter(string name) : this(name, new string[0])
        {
        }

        public ReportParameter(string name, string value) : this(name, new[] { value })
        {
        }

        public ReportParameter(string name, string[] values)
        {
            Name = name;
            Values.AddRange(values);
        }

        public string Name { get; set; }

        public StringCollection Values { get; } = new StringCollection();
    }
}
