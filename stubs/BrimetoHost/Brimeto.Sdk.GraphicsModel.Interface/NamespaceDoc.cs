// Stand-in for the namespace Brimeto.Sdk.GraphicsModel.Interface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.GraphicsModel.Interface
{
    internal static class NamespaceDoc
    {
    }
}
