// Stand-in for the namespace Brimeto.Vce.AssemblyExtension of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.AssemblyExtension
{
    internal static class NamespaceDoc
    {
    }
}
