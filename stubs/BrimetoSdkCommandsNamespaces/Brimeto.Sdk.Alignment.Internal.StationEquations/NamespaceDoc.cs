// Stand-in for the namespace Brimeto.Sdk.Alignment.Internal.StationEquations of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Alignment.Internal.StationEquations
{
    internal static class NamespaceDoc
    {
    }
}
