// The element name of a road geometry part inside the form-control
// data. The name was a hidden string: it stays empty, as the form-control data's other hidden names are.
namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public abstract partial class Schemer
    {
        internal static class XSchInf
        {
            internal static class RoadGm { internal const string Tag = ""; }
        }
    }
}
