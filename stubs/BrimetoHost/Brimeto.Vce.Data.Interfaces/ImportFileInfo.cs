// Stand-in for the host application's import of one file, as it hands files to importers that read several at once.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    public class ImportFileInfo : IImportFileInfo
    {
        public ImportFileInfo(string path, IProject project)
        {
            Path = path;
            Project = project;
        }

        public string Path { get; }
        public IProject Project { get; }
        public bool SkipImport { get; set; }
    }
}
