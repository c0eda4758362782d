// Stand-in for the namespace Brimeto.Vce.SurveyCAD of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SurveyCAD
{
    internal static class NamespaceDoc
    {
    }
}
