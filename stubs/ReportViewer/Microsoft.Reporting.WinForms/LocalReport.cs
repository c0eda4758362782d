// Stand-in for Microsoft.Reporting.WinForms.LocalReport (the report viewer's local report): keeps the data sources and parameter values handed to it.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly ReportParameterInfoCollection parameters = new ReportParameterInfoCollection();

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public bool EnableHyperlinks { get; set; }

        /// <summary>Raised for each subreport; the handler adds the subreport's data sources.</summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));
            foreach (var p in parameters)
                this.parameters.Set(p.Name, p.Values);
        }

        /// <summary>The parameter values set so far (what rendering hands the report).</summary>
        public ReportParameterInfoCollection GetParameters() => parameters;

        /// <summary>Asks the handlers for the data of a subreport with the given parameter values, as rendering does.</summary>
        public ReportDataSourceCollection ProcessSubreport(string reportPath, IEnumerable<ReportParameter> parameters)
        {
            var info = new ReportParameterInfoCollection();
            foreach (var p in parameters)
                info.Set(p.Name, p.Values);
            var e = new SubreportProcessingEventArgs(reportPath, info);
            SubreportProcessing?.Invoke(this, e);
            return e.DataSources;
        }
    }
}
