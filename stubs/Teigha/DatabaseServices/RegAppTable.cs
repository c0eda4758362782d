// Stand-in for the CAD library's Teigha.DatabaseServices.RegAppTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class RegAppTable : SymbolTable
    {
    }
}
