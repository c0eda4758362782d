// Stand-in for the namespace Brimeto.Vce.ExceptionHandling of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ExceptionHandling
{
    internal static class NamespaceDoc
    {
    }
}
