// Stand-in for the CAD library's Teigha.DatabaseServices.BlockTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class BlockTable : SymbolTable
    {
    }
}
