// Stand-in for the namespace Brimeto.Vce.SheetTemplates of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SheetTemplates
{
    internal static class NamespaceDoc
    {
    }
}
