// Stand-in for the namespace Brimeto.Vce.DraftingDisplayItems of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DraftingDisplayItems
{
    internal static class NamespaceDoc
    {
    }
}
