// Stand-in for the namespace Brimeto.Sdk.UnitsPresentation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UnitsPresentation
{
    internal static class NamespaceDoc
    {
    }
}
