// Stand-in for the host application's coordinate system library: a coordinate system definition (name, datum, projection).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class CoordinateSystemDef
    {
        public string CoordinateSystem { get; set; } = string.Empty;
        public Datum Datum { get; set; } = new Datum();
        public ProjectionParameters Projection { get; set; } = new ProjectionParameters();
    }
}
