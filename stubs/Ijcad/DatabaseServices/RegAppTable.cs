// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.RegAppTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class RegAppTable : SymbolTable
    {
    }
}
