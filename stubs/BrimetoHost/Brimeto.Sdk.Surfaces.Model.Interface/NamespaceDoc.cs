// Stand-in for the namespace Brimeto.Sdk.Surfaces.Model.Interface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Surfaces.Model.Interface
{
    internal static class NamespaceDoc
    {
    }
}
