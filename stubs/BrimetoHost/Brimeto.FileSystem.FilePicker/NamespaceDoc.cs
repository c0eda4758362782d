// Stand-in for the namespace Brimeto.FileSystem.FilePicker of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.FileSystem.FilePicker
{
    internal static class NamespaceDoc
    {
    }
}
