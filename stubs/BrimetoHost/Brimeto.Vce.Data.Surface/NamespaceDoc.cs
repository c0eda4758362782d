// Stand-in for the namespace Brimeto.Vce.Data.Surface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Surface
{
    internal static class NamespaceDoc
    {
    }
}
