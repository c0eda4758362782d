// Stand-in for the namespace Brimeto.Vce.Library.Units.FormattedX of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Library.Units.FormattedX
{
    internal static class NamespaceDoc
    {
    }
}
