/*
 * Records which project parts were saved and whether packing succeeded. Every flag starts false,
 * and SaveResult needs all five to be true.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Types
{
    public class SerializeDataResult
    {
        public bool GisDefinition { get; set; } = false;
        public bool GisRecord { get; set; } = false;
        public bool ProjectData { get; set; } = false;
        public bool ProjectInfo { get; set; } = false;
        public bool Pack { get; set; } = false;
        public bool FilesSaveResult => GisDefinition && GisRecord && ProjectData && ProjectInfo;
        public bool SaveResult => FilesSaveResult && Pack;
        public string BackupPath { get; set; }

        /// <summary>
        /// Adds one line for each false flag, in declaration order, after a leading newline; with
        /// every flag true it returns only Environment.NewLine. Example: with only Pack false it
        /// returns a newline followed by the pack entry.
        /// </summary>
        public string GetFailedFilesSaveText()
        {

            var failedFiles = new List<string>();
            if (!GisDefinition)
            {
                failedFiles.Add("- GIS Definition");
            }
            if (!GisRecord)
            {
                failedFiles.Add("- GIS Data");

            }
            if (!ProjectData)
            {
                failedFiles.Add("- Project Data");

            }

            if (!ProjectInfo)
            {
                failedFiles.Add("- General Project Info");

            }
            if (!Pack)
            {
                failedFiles.Add("- Solvarix File");

            }
            return Environment.NewLine+string.Join(Environment.NewLine, failedFiles);

        }
    }
}
