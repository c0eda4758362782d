/*
 * Validates export settings once, in the constructor, and keeps them as read-only properties. The
 * source drawing must exist, and the result path must have an existing directory and a file name
 * without invalid characters. The DWG version name must be non-empty and accepted by
 * DrawingVersion.Contains. Any failure throws ArgumentException.
 */
using System;
using System.IO;
using System.Linq;

namespace ExportLayout
{
    public class ExportConfig
    {
        public string DwgVersionName { get; private set; }
        public string OrgDataPath { get; private set; }
        public string ResultDirectoryPath { get; private set; }

        public ExportConfig(string orgDataPath, string resultPath, string dwgVersionName = "")
        {
            if (string.IsNullOrEmpty(orgDataPath))
            {
                throw new ArgumentException("original data path is empty");
            }
            if (!File.Exists(orgDataPath))
            {
                throw new ArgumentException($"{orgDataPath}: file does not exist");
            }

            if (string.IsNullOrEmpty(resultPath))
            {
                throw new ArgumentException("result path is empty");
            }
            // A bare file name such as "out.dwg" yields an empty directory, which Directory.Exists
            // rejects, so the result path must include a folder.
            var dirPath = Path.GetDirectoryName(resultPath);
            if (!Directory.Exists(dirPath))
            {
                throw new ArgumentException($"{dirPath}: directory does not exist");
            }
            var resultFileName = Path.GetFileNameWithoutExtension(resultPath);
            var invalidChars = Path.GetInvalidFileNameChars();
            if (resultFileName.Any(c => invalidChars.Contains(c)))
            {                
                throw new ArgumentException($"{resultFileName}: contains invalid characters");
            }

            // The parameter defaults to an empty string, so a caller that omits the version gets
            // this exception.
            if (string.IsNullOrEmpty(dwgVersionName))
            {
                throw new ArgumentException("dwg version is empty");
            }
            if (!DrawingVersion.Contains(dwgVersionName))
            {
                throw new ArgumentException($"{dwgVersionName}: undefined version");
            }

            this.DwgVersionName = dwgVersionName;
            this.OrgDataPath = orgDataPath;
            // Only the directory is stored; the result file name is checked above but not kept.
            this.ResultDirectoryPath = dirPath;
        }
    }
}
