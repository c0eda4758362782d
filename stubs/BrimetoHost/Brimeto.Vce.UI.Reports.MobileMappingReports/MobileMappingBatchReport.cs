// Stand-in for Brimeto.Vce.UI.Reports.MobileMappingReports.MobileMappingBatchReport of the host application: the report of a batch execution: the project it filled and how each step ended.
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Epm.Reporting;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports.MobileMappingReports
{
    [Report]
    [Guid("6C1E5B0A-3F47-4D8E-9B21-7A0C4E8D5F36")]
    public class MobileMappingBatchReport : ReportBase
    {
        public MobileMappingBatchReport(Project project)
            : base(project)
        {
        }

        public BatchOutputDefinition Settings => ReportDefinition as BatchOutputDefinition;

        /// <summary>The report's text: the project (when the header or footer shows it) and each step with how it ended.</summary>
        public void WriteText(TextWriter writer)
        {
            var output = Settings?.BatchOutput;
            var project = output?.Output.Values.OfType<ProjectInfoStatus>().FirstOrDefault();
            if (project != null && (Settings.HeaderShowProjectFileData || Settings.FooterShowProjectName))
                writer.WriteLine("Project: " + project.ProjectName);
            if (output == null)
                return;
            foreach (var step in output.Output)
                writer.WriteLine(step.Key + ": " + ((step.Value as BatchStepOutput)?.Status ?? StepStatus.NONE));
        }
    }
}
