// Stand-in for Brimeto.Vce.Data.Interfaces.IImporterMultiFiles of the host application's SDK: an importer that reads several files of one import together.
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    public interface IImporterMultiFiles
    {
        IImportedFile Import(IImportFileInfo[] files, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject);
    }
}
