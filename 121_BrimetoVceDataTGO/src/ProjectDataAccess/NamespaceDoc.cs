// The record sections import this namespace of the part; no type of it is used.
namespace Brimeto.Vce.Data.TGO.ProjectDataAccess
{
    internal static class NamespaceDoc
    {
    }
}
