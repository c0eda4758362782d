// Stand-in for the namespace Brimeto.Vce.Alignment.MassHaul of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Alignment.MassHaul
{
    internal static class NamespaceDoc
    {
    }
}
