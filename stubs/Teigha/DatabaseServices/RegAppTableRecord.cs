// Stand-in for the CAD library's Teigha.DatabaseServices.RegAppTableRecord.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class RegAppTableRecord : SymbolTableRecord
    {
    }
}
