// Stand-in for the namespace Brimeto.Vce.Services.Client of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.Client
{
    internal static class NamespaceDoc
    {
    }
}
