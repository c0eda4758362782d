// Stand-in for Microsoft.Reporting.WinForms.ReportDataSourceCollection (the report viewer's data sources): a list with lookup by name.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name] =>
            this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}
