// Stand-in for the namespace Brimeto.SDK.Core.UnitSystem of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.SDK.Core.UnitSystem
{
    internal static class NamespaceDoc
    {
    }
}
