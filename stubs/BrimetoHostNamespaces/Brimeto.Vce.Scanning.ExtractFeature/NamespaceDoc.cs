// Stand-in for the namespace Brimeto.Vce.Scanning.ExtractFeature of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scanning.ExtractFeature
{
    internal static class NamespaceDoc
    {
    }
}
