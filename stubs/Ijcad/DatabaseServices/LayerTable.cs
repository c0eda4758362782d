// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.LayerTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class LayerTable : SymbolTable
    {
    }
}
