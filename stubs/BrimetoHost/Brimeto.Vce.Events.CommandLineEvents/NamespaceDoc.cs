// Stand-in for the namespace Brimeto.Vce.Events.CommandLineEvents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Events.CommandLineEvents
{
    internal static class NamespaceDoc
    {
    }
}
