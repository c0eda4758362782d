// Stand-in for the namespace Brimeto.Vce.Gem.Model3D of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Model3D
{
    internal static class NamespaceDoc
    {
    }
}
