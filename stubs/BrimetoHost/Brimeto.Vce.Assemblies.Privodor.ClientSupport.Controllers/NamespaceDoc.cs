// Stand-in for the namespace Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers
{
    internal static class NamespaceDoc
    {
    }
}
