// Stand-in for the namespace Brimeto.Sdk.GraphicsModel.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.GraphicsModel.Services
{
    internal static class NamespaceDoc
    {
    }
}
