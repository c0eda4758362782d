// Stand-in for the namespace Brimeto.Vce.Result.CrossSection of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Result.CrossSection
{
    internal static class NamespaceDoc
    {
    }
}
