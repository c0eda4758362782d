// Stand-in for the namespace FlexBuilders (a test-data builder library the testing part imports): no member of it is called yet.
namespace FlexBuilders
{
    internal static class NamespaceDoc
    {
    }
}
