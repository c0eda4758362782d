// The namespace DataConverter, which the part's files import: no file of it is in the first commit.
namespace DataConverter
{
    internal static class NamespaceDoc
    {
    }
}
