// Stand-in for the namespace Brimeto.Vce.GraphicsEngineHoops of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    internal static class NamespaceDoc
    {
    }
}
