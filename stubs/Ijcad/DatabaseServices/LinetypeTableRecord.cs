// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.LinetypeTableRecord.
namespace Itjp.Ijcad.DatabaseServices
{
    public class LinetypeTableRecord : SymbolTableRecord
    {
    }
}
