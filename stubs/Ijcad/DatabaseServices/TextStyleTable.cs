// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.TextStyleTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class TextStyleTable : SymbolTable
    {
    }
}
