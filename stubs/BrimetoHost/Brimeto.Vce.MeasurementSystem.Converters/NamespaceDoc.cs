// Stand-in for the namespace Brimeto.Vce.MeasurementSystem.Converters of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MeasurementSystem.Converters
{
    internal static class NamespaceDoc
    {
    }
}
