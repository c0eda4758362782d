// Stand-in for the namespace Brimeto.Vce.UI.Controls.Coordinates.UnitsArranger of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.Coordinates.UnitsArranger
{
    internal static class NamespaceDoc
    {
    }
}
