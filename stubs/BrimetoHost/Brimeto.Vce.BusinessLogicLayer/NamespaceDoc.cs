// Stand-in for the namespace Brimeto.Vce.BusinessLogicLayer of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.BusinessLogicLayer
{
    internal static class NamespaceDoc
    {
    }
}
