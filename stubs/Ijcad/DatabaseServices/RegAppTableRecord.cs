// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.RegAppTableRecord.
namespace Itjp.Ijcad.DatabaseServices
{
    public class RegAppTableRecord : SymbolTableRecord
    {
    }
}
