// Stand-in for the namespace Brimeto.Vce.Gem.CutReports.Results of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.CutReports.Results
{
    internal static class NamespaceDoc
    {
    }
}
