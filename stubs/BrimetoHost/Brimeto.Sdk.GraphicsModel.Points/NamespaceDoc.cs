// Stand-in for the namespace Brimeto.Sdk.GraphicsModel.Points of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.GraphicsModel.Points
{
    internal static class NamespaceDoc
    {
    }
}
