// Stand-in for the namespace Brimeto.Vce.UI.Commands.Core.SaveCurrentCoordinateSystem of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Commands.Core.SaveCurrentCoordinateSystem
{
    internal static class NamespaceDoc
    {
    }
}
