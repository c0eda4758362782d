// Stand-in for the namespace Brimeto.Vce.Data.Core of the host application's SDK: the parts import it; no member of it is called yet. Kept out of
// BrimetoHost: there it would hide Brimeto.Vce.Core from code in Brimeto.Vce.Data.* that names it as Core.
namespace Brimeto.Vce.Data.Core
{
    internal static class NamespaceDoc
    {
    }
}
