// Stand-in for Brimeto.Vce.Data.Interfaces.IPreProcessImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer that looks at the file first, to tell whether it needs the import dialog.</summary>
    public interface IPreProcessImporter
    {
        IPreProcessedImport PreProcess(Brimeto.Sdk.Interfaces.IImportInfo importInfo, IImportInformation importInformation, ICoordinateSystemUI importDlg);
    }
}
