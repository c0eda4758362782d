// Stand-in for a component of a coordinate of the host application's SDK (Brimeto.Vce.Coordinates): its values and its quality.
namespace Brimeto.Vce.Coordinates
{
    public class CoordComponent : IComponent
    {
        private readonly double[] values;

        public CoordComponent(CoordQuality quality, params double[] values)
        {
            CoordQuality = quality;
            this.values = values;
        }

        public double this[int index] => values[index];
        public int Count => values.Length;
        public CoordQuality CoordQuality { get; }
    }
}
