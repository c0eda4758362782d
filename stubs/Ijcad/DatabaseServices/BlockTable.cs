// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.BlockTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class BlockTable : SymbolTable
    {
    }
}
