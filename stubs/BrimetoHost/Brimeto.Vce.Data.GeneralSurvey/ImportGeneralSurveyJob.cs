// Stand-in for Brimeto.Vce.Data.GeneralSurvey.ImportGeneralSurveyJob of the host application's SDK: turns a downloaded, zipped
// survey job (.vfz) back into its raw job file.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.GeneralSurvey
{
    public class ImportGeneralSurveyJob
    {
        /// <summary>Whether the file is a zipped job this converter reads.</summary>
        public bool CanImport(string fileName, IImportInformation importInformation)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;
            try
            {
                using (var archive = ZipFile.OpenRead(fileName))
                    return archive.Entries.Any(e => e.Length > 0);
            }
            catch (InvalidDataException)
            {
                return false;
            }
        }

        /// <summary>Writes the job held in the zipped file to the output path (the first non-empty entry; the one named like the output first).</summary>
        public void ConvertFile(string fileName, FileType toType, int options, ref string outputFile)
        {
            using (var archive = ZipFile.OpenRead(fileName))
            {
                var wanted = Path.GetFileName(outputFile);
                var entry = archive.Entries.FirstOrDefault(e => string.Equals(e.Name, wanted, StringComparison.OrdinalIgnoreCase))
                            ?? archive.Entries.FirstOrDefault(e => e.Length > 0);
                if (entry == null)
                    throw new InvalidDataException("No job in " + fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outputFile)));
                entry.ExtractToFile(outputFile, true);
            }
        }
    }
}
