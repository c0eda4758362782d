// Stand-in for Brimeto.Vce.Epm.Reporting.BatchReportRenderingContext of the host application's SDK: renders a batch report to a file. The host's report renderer is not here: the stand-in writes the report's text.
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Reports.MobileMappingReports;

namespace Brimeto.Vce.Epm.Reporting
{
    public class BatchReportRenderingContext
    {
        public BatchReportRenderingContext(Project project)
        {
            Project = project;
        }

        public Project Project { get; }

        /// <summary>Writes the report to the file (its folder made when missing); a report that is no batch report writes nothing.</summary>
        public void SaveReport(ReportBase report, string path)
        {
            if (!(report is MobileMappingBatchReport batchReport))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var writer = new StreamWriter(path))
                batchReport.WriteText(writer);
        }
    }
}
