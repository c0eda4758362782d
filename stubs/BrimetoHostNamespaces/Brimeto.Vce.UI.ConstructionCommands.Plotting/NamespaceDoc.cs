// Stand-in for the namespace Brimeto.Vce.UI.ConstructionCommands.Plotting of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ConstructionCommands.Plotting
{
    internal static class NamespaceDoc
    {
    }
}
