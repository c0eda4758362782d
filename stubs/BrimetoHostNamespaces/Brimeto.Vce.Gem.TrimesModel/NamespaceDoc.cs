// Stand-in for the namespace Brimeto.Vce.Gem.TrimesModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.TrimesModel
{
    internal static class NamespaceDoc
    {
    }
}
