// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DimStyleTableRecord.
namespace Itjp.Ijcad.DatabaseServices
{
    public class DimStyleTableRecord : SymbolTableRecord
    {
    }
}
