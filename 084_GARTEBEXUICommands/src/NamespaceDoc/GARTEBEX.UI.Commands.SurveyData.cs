// The namespace GARTEBEX.UI.Commands.SurveyData, which the part's files import.
namespace GARTEBEX.UI.Commands.SurveyData
{
    internal static class NamespaceDoc
    {
    }
}
