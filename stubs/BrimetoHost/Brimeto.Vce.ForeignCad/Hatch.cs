// Stand-in for Brimeto.Vce.ForeignCad.Hatch of the host application's SDK: a CAD hatch (its boundary loops).
namespace Brimeto.Vce.ForeignCad
{
    public class Hatch : ViewEntityWithExtrusion
    {
        public Hatch(uint serialNumber) : base(serialNumber) { }

        public System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.PolySeg> Loops { get; } = new System.Collections.Generic.List<Brimeto.Vce.Geometry.PolySeg.PolySeg>();
    }
}
