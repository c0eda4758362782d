// Added: the namespace Brimeto.Vce.Data.IModel.Schema, which the importer imports; no file of the first commit holds a type of it.
namespace Brimeto.Vce.Data.IModel.Schema
{
    internal static class NamespaceDoc
    {
    }
}
