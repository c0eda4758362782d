// Stand-in for the namespace Brimeto.Configuration.Configurations of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Configuration.Configurations
{
    internal static class NamespaceDoc
    {
    }
}
