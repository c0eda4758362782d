// Stand-in for the namespace Brimeto.Vce.Interfaces.Messages.Graphics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Messages.Graphics
{
    internal static class NamespaceDoc
    {
    }
}
