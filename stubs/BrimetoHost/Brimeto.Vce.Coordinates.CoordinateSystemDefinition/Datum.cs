// Stand-in for the host application's coordinate system library: a datum, by name.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class Datum
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>The datum's transformation method.</summary>
        public string Method { get; set; } = string.Empty;

        /// <summary>The datum's ellipsoid and transformation method.</summary>
        public Ellipsoid Ellipsoid { get; set; } = new Ellipsoid();
        public Brimeto.Vce.Coordinates.DatumMethodID DatumMethod { get; set; } = Brimeto.Vce.Coordinates.DatumMethodID.NoDatum;
    }
}
