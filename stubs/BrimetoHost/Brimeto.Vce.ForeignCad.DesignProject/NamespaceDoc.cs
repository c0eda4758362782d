// Stand-in for the namespace Brimeto.Vce.ForeignCad.DesignProject of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ForeignCad.DesignProject
{
    internal static class NamespaceDoc
    {
    }
}
