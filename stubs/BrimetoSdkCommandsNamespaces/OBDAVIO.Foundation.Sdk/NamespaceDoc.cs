// Stand-in for the namespace OBDAVIO.Foundation.Sdk (a foundation library the host uses): 094 imports it; no member of it is called yet.
namespace OBDAVIO.Foundation.Sdk
{
    internal static class NamespaceDoc
    {
    }
}
