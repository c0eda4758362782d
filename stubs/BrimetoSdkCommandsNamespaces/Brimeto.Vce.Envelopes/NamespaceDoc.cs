// Stand-in for the namespace Brimeto.Vce.Envelopes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Envelopes
{
    internal static class NamespaceDoc
    {
    }
}
