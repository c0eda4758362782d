// Stand-in for the namespace Brimeto.Vce.Data.Gem of the host application's SDK: 039's stockpile extraction imports it;
// no member of it is called. Compiled into 039 only (not into a shared stand-in), so the namespace hides no Gem type
// from code that lives under Brimeto.Vce.Data (116's importer).
namespace Brimeto.Vce.Data.Gem
{
    internal static class NamespaceDoc
    {
    }
}
