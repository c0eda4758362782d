// Added: the namespace Brimeto.Vce.Data.IModel.Containers, which the importer imports; no file of the first commit holds a type of it.
namespace Brimeto.Vce.Data.IModel.Containers
{
    internal static class NamespaceDoc
    {
    }
}
