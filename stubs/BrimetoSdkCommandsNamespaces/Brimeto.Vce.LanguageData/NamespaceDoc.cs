// Stand-in for the namespace Brimeto.Vce.LanguageData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.LanguageData
{
    internal static class NamespaceDoc
    {
    }
}
