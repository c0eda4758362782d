// The namespace Brimeto.Vce.Data.IModel.Schema, which the importer imports; this class is its only type.
namespace Brimeto.Vce.Data.IModel.Schema
{
    internal static class NamespaceDoc
    {
    }
}
