// Stand-in for the namespace Brimeto.Vce.Draw of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Draw
{
    internal static class NamespaceDoc
    {
    }
}
