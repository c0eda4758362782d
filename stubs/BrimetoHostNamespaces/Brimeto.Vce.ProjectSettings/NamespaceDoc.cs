// Stand-in for the namespace Brimeto.Vce.ProjectSettings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ProjectSettings
{
    internal static class NamespaceDoc
    {
    }
}
