// Stand-in for the namespace Brimeto.Scanning.Contract.RawData.SensorData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Scanning.Contract.RawData.SensorData
{
    internal static class NamespaceDoc
    {
    }
}
