// Stand-in for Brimeto.Vce.Coordinates.CoordSystemWrapper of the host application's SDK: a coordinate system with its display name.
namespace Brimeto.Vce.Coordinates
{
    public class CoordSystemWrapper
    {
        private CoordSystemWrapper(CoordSystem system) { System = system; }

        public CoordSystem System { get; }

        /// <summary>The system's name ("Grid", "Local", "Global", ...).</summary>
        public string Name => System.ToString();

        public static CoordSystemWrapper GetWrapper(CoordSystem system) => new CoordSystemWrapper(system);
    }
}
