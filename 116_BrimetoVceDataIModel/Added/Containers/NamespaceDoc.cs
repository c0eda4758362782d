// The namespace Brimeto.Vce.Data.IModel.Containers, which the importer imports; this class is its only type.
namespace Brimeto.Vce.Data.IModel.Containers
{
    internal static class NamespaceDoc
    {
    }
}
