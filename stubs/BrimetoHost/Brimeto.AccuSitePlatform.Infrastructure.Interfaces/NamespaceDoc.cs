// Stand-in for the namespace Brimeto.AccuSitePlatform.Infrastructure.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.AccuSitePlatform.Infrastructure.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
