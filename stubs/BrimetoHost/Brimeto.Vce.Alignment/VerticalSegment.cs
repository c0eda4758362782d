// Stand-in for Brimeto.Vce.Alignment.VerticalSegment of the host application's SDK: one element of a vertical alignment, as its Segments list gives it.
namespace Brimeto.Vce.Alignment
{
    public abstract class VerticalSegment
    {
    }
}
