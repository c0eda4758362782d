// The namespace MainSettings, which the part's files import.
namespace MainSettings
{
    internal static class NamespaceDoc
    {
    }
}
