// Stand-in for the CAD library's Teigha.DatabaseServices.DimStyleTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class DimStyleTable : SymbolTable
    {
    }
}
