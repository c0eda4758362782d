// Stand-in for the namespace Dalrofen.Common.Symphony (a library shipped with the host application): the parts import it; no member of it is called yet.
namespace Dalrofen.Common.Symphony
{
    internal static class NamespaceDoc
    {
    }
}
