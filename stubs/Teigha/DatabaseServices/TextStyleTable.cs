// Stand-in for the CAD library's Teigha.DatabaseServices.TextStyleTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class TextStyleTable : SymbolTable
    {
    }
}
