// Stand-in for the namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration of the Enterprise Library common block: the parts import it; no member of it is called yet.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    internal static class NamespaceDoc
    {
    }
}
