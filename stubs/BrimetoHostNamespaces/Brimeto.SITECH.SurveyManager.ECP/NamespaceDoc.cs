// Stand-in for the namespace Brimeto.SITECH.SurveyManager.ECP of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.SITECH.SurveyManager.ECP
{
    internal static class NamespaceDoc
    {
    }
}
