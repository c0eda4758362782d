// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DimStyleTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class DimStyleTable : SymbolTable
    {
    }
}
