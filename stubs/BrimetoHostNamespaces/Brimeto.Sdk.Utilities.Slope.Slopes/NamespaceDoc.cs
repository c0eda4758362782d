// Stand-in for the namespace Brimeto.Sdk.Utilities.Slope.Slopes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Utilities.Slope.Slopes
{
    internal static class NamespaceDoc
    {
    }
}
