// Stand-in for the namespace Brimeto.Vce.UI.ConstructionCommands.WorkBooks.EntityPicking of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ConstructionCommands.WorkBooks.EntityPicking
{
    internal static class NamespaceDoc
    {
    }
}
