// Stand-in for the host application's SDK's text flow direction of an imported multi-line text.
namespace Brimeto.Vce.ForeignCad
{
    public enum FlowDirection
    {
        LeftToRight,
    }
}
