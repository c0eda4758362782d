// Stand-in for the host application's coordinate system library: a projection's method and parameters (angles in radians).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class ProjectionParameters
    {
        public ProjectionID ProjectionMethod { get; set; }
        public double CentralLatitude { get; set; }
        public double CentralLongitude { get; set; }
        public double FalseEasting { get; set; }
        public double FalseNorthing { get; set; }
        public double ScaleFactor { get; set; } = 1.0;

        /// <summary>The projection's name (its method by default).</summary>
        public string Name { get => name ?? ProjectionMethod.ToString(); set => name = value; }
        private string name;
    }
}
