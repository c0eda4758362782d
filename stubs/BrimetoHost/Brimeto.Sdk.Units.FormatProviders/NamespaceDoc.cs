// Stand-in for the namespace Brimeto.Sdk.Units.FormatProviders of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Units.FormatProviders
{
    internal static class NamespaceDoc
    {
    }
}
