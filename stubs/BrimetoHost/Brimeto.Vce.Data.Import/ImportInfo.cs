// Stand-in for Brimeto.Vce.Data.Import.ImportInfo of the host application's SDK: one import the host runs (its files,
// project and importer), handed to the commands it runs after the import.
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Import
{
    public class ImportInfo : Brimeto.Sdk.Interfaces.IImportInfo
    {
        public ImportInfo(IImporter importer, IProject project, params string[] files)
        {
            Importer = importer;
            Project = project;
            Files = files;
        }

        public IImporter Importer { get; }
        public IProject Project { get; }
        public string[] Files { get; }
    }
}
