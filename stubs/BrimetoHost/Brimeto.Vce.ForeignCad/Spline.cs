// Stand-in for Brimeto.Vce.ForeignCad.Spline of the host application's SDK (a CAD spline): the parts only test for the type.
namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD spline.</summary>
    public class Spline : ViewableEntity
    {
        public Spline(uint serialNumber) : base(serialNumber) { }

        /// <summary>The spline's NURBS definition.</summary>
        public NurbsData NurbsData { get; set; }
    }
}
