// Stand-in for the CAD library's Teigha.DatabaseServices.DimStyleTableRecord.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class DimStyleTableRecord : SymbolTableRecord
    {
    }
}
