// Stand-in for the namespace Brimeto.Vce.Interfaces.Standards of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Standards
{
    internal static class NamespaceDoc
    {
    }
}
