// Stand-in for the namespace Brimeto.Vce.Cmsl.Strings.CmmnStrings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Cmsl.Strings.CmmnStrings
{
    internal static class NamespaceDoc
    {
    }
}
