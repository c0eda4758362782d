// Stand-in for Brimeto.Vce.Data.Interfaces.ePreProcessResult of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    public enum ePreProcessResult
    {
        CanImport,
        RequiresImportDlg,
        CannotImport
    }
}
