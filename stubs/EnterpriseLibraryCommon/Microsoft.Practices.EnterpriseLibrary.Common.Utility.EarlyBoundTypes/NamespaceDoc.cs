// Stand-in for the namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility.EarlyBoundTypes of the Enterprise Library common block: the parts import it; no member of it is called yet.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility.EarlyBoundTypes
{
    internal static class NamespaceDoc
    {
    }
}
