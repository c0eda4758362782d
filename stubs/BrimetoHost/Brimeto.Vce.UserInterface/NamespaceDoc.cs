// Stand-in for the namespace Brimeto.Vce.UserInterface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UserInterface
{
    internal static class NamespaceDoc
    {
    }
}
