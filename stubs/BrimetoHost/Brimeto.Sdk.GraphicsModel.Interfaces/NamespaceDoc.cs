// Stand-in for the namespace Brimeto.Sdk.GraphicsModel.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.GraphicsModel.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
