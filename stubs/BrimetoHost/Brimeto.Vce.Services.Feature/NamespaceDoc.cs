// Stand-in for the namespace Brimeto.Vce.Services.Feature of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.Feature
{
    internal static class NamespaceDoc
    {
    }
}
