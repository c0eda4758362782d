// Stand-in for the namespace Brimeto.Vce.DeviceIo of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DeviceIo
{
    internal static class NamespaceDoc
    {
    }
}
