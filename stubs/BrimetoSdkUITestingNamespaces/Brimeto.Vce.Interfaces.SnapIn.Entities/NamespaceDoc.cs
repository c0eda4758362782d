// Stand-in for the namespace Brimeto.Vce.Interfaces.SnapIn.Entities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.SnapIn.Entities
{
    internal static class NamespaceDoc
    {
    }
}
