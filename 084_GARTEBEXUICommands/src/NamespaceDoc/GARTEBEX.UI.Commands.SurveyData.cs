// The namespace GARTEBEX.UI.Commands.SurveyData, which the part's files import: no file of it is in the first commit.
namespace GARTEBEX.UI.Commands.SurveyData
{
    internal static class NamespaceDoc
    {
    }
}
