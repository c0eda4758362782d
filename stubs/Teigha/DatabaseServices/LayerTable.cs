// Stand-in for the CAD library's Teigha.DatabaseServices.LayerTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class LayerTable : SymbolTable
    {
    }
}
