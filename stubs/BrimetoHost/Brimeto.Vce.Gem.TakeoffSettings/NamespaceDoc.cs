// Stand-in for the namespace Brimeto.Vce.Gem.TakeoffSettings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.TakeoffSettings
{
    internal static class NamespaceDoc
    {
    }
}
