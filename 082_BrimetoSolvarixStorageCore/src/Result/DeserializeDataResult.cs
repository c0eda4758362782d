/*
 * Collects the outcome of a load: one status per template or project file read, bool flags for
 * checks such as projection support and version range, and an optional repair outcome. Computed
 * properties combine these into overall success and warning flags. GetFailedFilesLoadText turns
 * the failures into a message with one line per item. Success and warning are computed separately,
 * so a load can succeed and still report warnings.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Result
{
    public class DeserializeDataResult
    {
        /// <summary>
        /// Every bool flag starts false, so a result that is never filled in reports LoadResult
        /// false.
        /// </summary>
        public bool Unpack { set; get; } = false;
        public FileReadStatusType TemplateDefinition { set; get; }
        public FileReadStatusType Symbols { set; get; }
        public FileReadStatusType GisDefinition { set; get; }
        public FileReadStatusType GisTreeDefinition { set; get; }
        public FileReadStatusType GisDisplayDefinition { set; get; }
        public FileReadStatusType Rules { set; get; }
        public FileReadStatusType GisSearch { set; get; }
        public bool LayerDefinition { set; get; } = false;
        public FileReadStatusType Lsg { set; get; }
        public FileReadStatusType Feature { set; get; }
        public bool SupportedProjection { set; get; } = false;
        public bool Crs { set; get; } = false;
        public bool Tgl { set; get; } = false;
        public FileReadStatusType GisRecord { set; get; }
        public FileReadStatusType PdnProjectFile { set; get; }
        public bool ProjectData { set; get; } = false;
        public bool VersionNumberNotToLow { set; get; } = false;
        public bool VersionNumberNotToHigh { set; get; } = false;
        public FileReadStatusType ProjectInfo { set; get; }
        public RepairDataResult RepairDataResult { set; get; } = null;
        /// <summary>
        /// The template loads only when the GIS definition, LSG and feature statuses are all
        /// Success. The other template files affect only the warning flag.
        /// </summary>
        public bool LoadTemplateResult => GisDefinition == FileReadStatusType.Success && Lsg == FileReadStatusType.Success && Feature == FileReadStatusType.Success;
        /// <summary>
        /// Symbols == 0 also counts as a warning, so a Symbols status left at the enum's zero value
        /// raises the warning just as an explicit Error does.
        /// </summary>
        public bool TemplateLoadedWithWarning => Symbols == 0 ||
                                                 Symbols == FileReadStatusType.Error ||
                                                 GisTreeDefinition == FileReadStatusType.Error ||
                                                 GisDisplayDefinition == FileReadStatusType.Error ||
                                                 Rules == FileReadStatusType.Error ||
                                                 GisSearch == FileReadStatusType.Error;
        /// <summary>
        /// All eight conditions must hold; any bool flag left at false makes the project load fail.
        /// </summary>
        public bool LoadProjectResult => ProjectInfo == FileReadStatusType.Success && SupportedProjection && Crs && Tgl && PdnProjectFile == FileReadStatusType.Success && ProjectData && VersionNumberNotToLow && VersionNumberNotToHigh;
        public bool LoadedProjectWithWarning => GisRecord == FileReadStatusType.Error;
        public bool LoadResult => Unpack && LoadTemplateResult && LoadProjectResult;
        public bool LoadedWithWarning => TemplateLoadedWithWarning || LoadedProjectWithWarning || RepairedWithWarning;
        /// <summary>
        /// With no RepairDataResult, both repair flags read false, so a missing repair outcome
        /// counts as neither success nor warning.
        /// </summary>
        public bool RepairResult => RepairDataResult != null && RepairDataResult.RepairSuccessful;
        public bool RepairedWithWarning => RepairDataResult != null && RepairDataResult.RepairedWithWarning;
        public string BackupPath { get; set; } = null;

        /// <summary>
        /// Lists Unpack, the GIS, LSG, feature and symbol statuses and ProjectInfo whenever they
        /// are not Success. It lists the tree, display, rules and search statuses only when they
        /// are Error. Symbols is listed for any non-Success status. The other project conditions
        /// used by LoadProjectResult are not listed.
        /// </summary>
        public string GetFailedFilesLoadText()
        {
            var failedFiles = new List<string>();

            if (!Unpack)
            {
                failedFiles.Add("- Solvarix File");
            }
            if (GisDefinition != FileReadStatusType.Success)
            {
                failedFiles.Add("- GIS Definition");
            }
            if (Lsg != FileReadStatusType.Success)
            {
                failedFiles.Add("- LSG Definition");
            }
            if (Feature != FileReadStatusType.Success)
            {
                failedFiles.Add("- iFeature Definition");
            }
            if (Symbols != FileReadStatusType.Success)
            {
                failedFiles.Add("- Symbols Definition");
            }

            if (ProjectInfo != FileReadStatusType.Success)
            {
                failedFiles.Add("- General Project Info");
            }

            if (GisTreeDefinition == FileReadStatusType.Error)
            {
                failedFiles.Add("- GIS Tree Definition");
            }

            if (GisDisplayDefinition == FileReadStatusType.Error)
            {
                failedFiles.Add("- GIS Display Definition");
            }

            if (Rules == FileReadStatusType.Error)
            {
                failedFiles.Add("- Rules Definition");
            }

            if (GisSearch == FileReadStatusType.Error)
            {
                failedFiles.Add("- GIS Search Definition");
            }
            // The result always begins with a newline and is only Environment.NewLine when nothing
            // failed. Example: Unpack false and Lsg Error give a newline, the unpack entry, a
            // newline, then "- LSG Definition".
            return Environment.NewLine + string.Join(Environment.NewLine, failedFiles);

        }
    }
}
