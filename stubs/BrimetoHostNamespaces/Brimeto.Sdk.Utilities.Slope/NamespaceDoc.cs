// Stand-in for the namespace Brimeto.Sdk.Utilities.Slope of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Utilities.Slope
{
    internal static class NamespaceDoc
    {
    }
}
