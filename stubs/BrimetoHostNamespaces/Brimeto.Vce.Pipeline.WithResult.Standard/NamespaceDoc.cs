// Stand-in for the namespace Brimeto.Vce.Pipeline.WithResult.Standard of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Pipeline.WithResult.Standard
{
    internal static class NamespaceDoc
    {
    }
}
