// Stand-in for the namespace Brimeto.Vce.SnapIn.BrimetoCivilTakeoff of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SnapIn.BrimetoCivilTakeoff
{
    internal static class NamespaceDoc
    {
    }
}
