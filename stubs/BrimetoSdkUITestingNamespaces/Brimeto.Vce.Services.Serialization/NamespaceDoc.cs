// Stand-in for the namespace Brimeto.Vce.Services.Serialization of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Services.Serialization
{
    internal static class NamespaceDoc
    {
    }
}
