// Stand-in for the namespace Brimeto.Sdk.UI.Commands.CommandLine.QuoteStakeReport of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Commands.CommandLine.QuoteStakeReport
{
    internal static class NamespaceDoc
    {
    }
}
