// Stand-in for the CAD library's Teigha.DatabaseServices.LinetypeTable.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class LinetypeTable : SymbolTable
    {
    }
}
