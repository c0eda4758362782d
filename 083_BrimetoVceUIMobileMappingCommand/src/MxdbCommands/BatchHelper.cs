using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Epm.Reporting;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.Reports.MobileMappingReports;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    internal static class BatchHelper
    {
        /// <summary>
        /// Builds the batch report for a processed project and saves it beside the project file.
        /// Returns the saved path, or null when either argument is null, no report is created, no
        /// project file name is found or the file is absent after saving.
        /// </summary>
        public static string CreateAndSaveReport(Project project, BatchOutput batchOutput)
        {
            if (batchOutput != null && project != null)
            {
                MobileMappingBatchReport report = ReportManager.CreateReport(typeof(MobileMappingBatchReport).GUID, project) as MobileMappingBatchReport;
                if (report != null)
                {
                    string sProjectFile = string.Empty;
                    if (batchOutput.Output.TryGetValue(MobileMappingBatchStep.MM_OPEN_PROJECT, out var value) && value is ProjectInfoStatus projectInfoStatus)
                    {
                        sProjectFile = projectInfoStatus.ProjectName;
                    }

                    if (!string.IsNullOrEmpty(sProjectFile))
                    {
                        // The report goes in a folder named after the project file, e.g.
                        // C:\Data\Run1.mxdb gives C:\Data\Run1\ followed by the fixed report file
                        // name.
                        string text = Path.Combine(Path.GetDirectoryName(sProjectFile), Path.GetFileNameWithoutExtension(sProjectFile), MobileMappingBatchExtension.BatchReportFileName);
                        report.InitializeSettings(new BatchOutputDefinition
                        {
                            BatchOutput = batchOutput,
                            HeaderShowCoordinateSystemInformation = true,
                            HeaderShowProjectFileData = true,
                            FooterShowProjectName = true
                        });
                        BatchReportRenderingContext batchReportRenderingContext = new BatchReportRenderingContext(project);
                        batchReportRenderingContext.SaveReport(report, text);
                        // The path is returned only if the file is on disk after saving.
                        if (FileExists(text))
                        {
                            return text;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the existing report path. Otherwise it builds and saves the report, which can
        /// give null.
        /// </summary>
        public static string GetReportPathFromBatchOuput(BatchOutput batchOutput, Project project)
        {
            if (batchOutput != null && batchOutput.Output != null && project != null)
            {
                string text = string.Empty;
                if (batchOutput.Output.TryGetValue(MobileMappingBatchStep.MM_OPEN_PROJECT, out var value) && value is ProjectInfoStatus projectInfoStatus)
                {
                    string projectName = projectInfoStatus.ProjectName;
                    if (projectName != null)
                    {
                        // This must match the path CreateAndSaveReport writes, or an existing
                        // report would be missed and built again.
                        text = Path.Combine(Path.GetDirectoryName(projectName), Path.GetFileNameWithoutExtension(projectName), MobileMappingBatchExtension.BatchReportFileName);
                    }
                }

                // An empty path, when no project name is known, also leads here.
                if (!FileExists(text))
                {
                    text = CreateAndSaveReport(project, batchOutput);
                }

                return text;
            }

            return null;
        }

        public static bool IsNullOrEmptyOrWhiteSpace(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return string.IsNullOrWhiteSpace(str);
            }

            return true;
        }

        /// <summary>
        /// Null, empty or whitespace paths give false without touching the file system.
        /// </summary>
        public static bool FileExists(string path)
        {
            if (!IsNullOrEmptyOrWhiteSpace(path))
            {
                return File.Exists(path);
            }

            return false;
        }
    }
}
