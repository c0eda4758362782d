// Stand-in for the namespace Brimeto.Sdk.SurveyCAD of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.SurveyCAD
{
    internal static class NamespaceDoc
    {
    }
}
