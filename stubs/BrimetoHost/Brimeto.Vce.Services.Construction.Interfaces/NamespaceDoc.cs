// Stand-in for the namespace Brimeto.Vce.Services.Construction.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.Construction.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
