// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.ViewportTable: the model-space viewports ("*Active" is the one shown).
namespace Itjp.Ijcad.DatabaseServices
{
    public class ViewportTable : SymbolTable
    {
    }
}
