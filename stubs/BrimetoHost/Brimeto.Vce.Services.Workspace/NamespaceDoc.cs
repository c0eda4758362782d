// Stand-in for the namespace Brimeto.Vce.Services.Workspace of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.Workspace
{
    internal static class NamespaceDoc
    {
    }
}
