// Stand-in for the namespace Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers.Generic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers.Generic
{
    internal static class NamespaceDoc
    {
    }
}
