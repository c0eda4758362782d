// Stand-in for Brimeto.Vce.ForeignCad.DrapedLine of the host application's SDK: a line draped on a surface.
namespace Brimeto.Vce.ForeignCad
{
    public class DrapedLine : ViewableEntity
    {
        public DrapedLine(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Geometry.PolySeg.PolySeg PolySeg { get; set; }
    }
}
