// The namespace MainSettings, which the part's files import: no file of it is in the first commit.
namespace MainSettings
{
    internal static class NamespaceDoc
    {
    }
}
