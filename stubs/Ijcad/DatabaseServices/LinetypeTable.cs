// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.LinetypeTable.
namespace Itjp.Ijcad.DatabaseServices
{
    public class LinetypeTable : SymbolTable
    {
    }
}
