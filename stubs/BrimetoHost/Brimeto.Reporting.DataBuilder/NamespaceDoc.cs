// Stand-in for the namespace Brimeto.Reporting.DataBuilder of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Reporting.DataBuilder
{
    internal static class NamespaceDoc
    {
    }
}
