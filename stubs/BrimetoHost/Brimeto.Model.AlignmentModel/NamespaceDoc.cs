// Stand-in for the namespace Brimeto.Model.AlignmentModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Model.AlignmentModel
{
    internal static class NamespaceDoc
    {
    }
}
