// The namespace of this part's settings and resources classes, which the importer imports; its string table is declared in Brimeto.Vce.Data.Skp.
namespace Brimeto.Vce.Data.Skp.Properties
{
    internal static class NamespaceDoc
    {
    }
}
