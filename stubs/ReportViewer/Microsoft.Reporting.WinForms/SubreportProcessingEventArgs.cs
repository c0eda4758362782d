// Stand-in for Microsoft.Reporting.WinForms.SubreportProcessingEventArgs (asks for a subreport's data): the subreport, its parameter values and the data sources the handler adds.
using System;

namespace Microsoft.Reporting.WinForms
{
    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath, ReportParameterInfoCollection parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
        }

        public string ReportPath { get; }

        public ReportParameterInfoCollection Parameters { get; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }
}
