// Stand-in for the namespace Brimeto.Vce.Interfaces.ClientServices of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.ClientServices
{
    internal static class NamespaceDoc
    {
    }
}
