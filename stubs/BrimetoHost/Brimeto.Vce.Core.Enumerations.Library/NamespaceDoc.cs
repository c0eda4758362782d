// Stand-in for the namespace Brimeto.Vce.Core.Enumerations.Library of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Enumerations.Library
{
    internal static class NamespaceDoc
    {
    }
}
