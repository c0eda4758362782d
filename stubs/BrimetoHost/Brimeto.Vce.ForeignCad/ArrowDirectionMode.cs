// Stand-in for Brimeto.Vce.ForeignCad.ArrowDirectionMode of the host application's SDK: how a dimension's arrows point.
namespace Brimeto.Vce.ForeignCad
{
    public enum ArrowDirectionMode
    {
        Automatic,
        Right,
        Left,
        Outside,
        Inside,
        MeasureDependent,
    }
}
