// Stand-in for Brimeto.Vce.ForeignCad.LinearEntity2 of the host application's SDK: a CAD line entity of the later kind (a named one).
namespace Brimeto.Vce.ForeignCad
{
    public abstract class LinearEntity2 : LinearEntity
    {
        protected LinearEntity2(uint serialNumber) : base(serialNumber) { }
    }
}
