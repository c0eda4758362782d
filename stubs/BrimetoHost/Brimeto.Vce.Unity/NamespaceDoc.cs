// Stand-in for the namespace Brimeto.Vce.Unity of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Unity
{
    internal static class NamespaceDoc
    {
    }
}
