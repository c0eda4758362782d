// Stand-in for Brimeto.Vce.Coordinates.Imported of the host application's SDK: an imported coordinate (a north/east pair, an
// elevation, or both), each part with a quality.
namespace Brimeto.Vce.Coordinates
{
    public class Imported : ICoordinate
    {
        private readonly double[] horizontal;
        private readonly double[] third;

        public Imported(CoordSystem system, double north, double east, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality,
            CoordComponentType thirdType, EnabledStatus status)
        {
            CoordSystem = system;
            horizontal = new[] { north, east };
            third = new[] { elevation };
            HorizontalQuality = horizontalQuality;
            ThirdQuality = elevationQuality;
            ThirdType = thirdType;
            Status = status;
        }

        public Imported(CoordSystem system, double north, double east, CoordQuality horizontalQuality, EnabledStatus status)
        {
            CoordSystem = system;
            horizontal = new[] { north, east };
            HorizontalQuality = horizontalQuality;
            ThirdType = CoordComponentType.Unknown;
            Status = status;
        }

        public Imported(CoordSystem system, double elevation, CoordQuality elevationQuality, CoordComponentType thirdType, EnabledStatus status)
        {
            CoordSystem = system;
            third = new[] { elevation };
            ThirdQuality = elevationQuality;
            ThirdType = thirdType;
            Status = status;
        }

        public CoordSystem CoordSystem { get; }
        public CoordQuality HorizontalQuality { get; }
        public CoordQuality ThirdQuality { get; }
        public CoordComponentType ThirdType { get; }
        public EnabledStatus Status { get; }

        public bool HasComponent(CoordComponentType type) => GetComponent(type) != null;

        public IComponent GetComponent(CoordComponentType type)
        {
            if (type == CoordComponentType.Horizontal || type == CoordComponentType.GridHorizontal)
                return horizontal == null ? null : new Component(horizontal, HorizontalQuality);
            if (type == ThirdType && type != CoordComponentType.Unknown)
                return third == null ? null : new Component(third, ThirdQuality);
            return null;
        }

        private sealed class Component : IComponent
        {
            private readonly double[] values;

            public Component(double[] values, CoordQuality quality)
            {
                this.values = values;
                CoordQuality = quality;
            }

            public double this[int index] => values[index];
            public CoordQuality CoordQuality { get; }
        }
    }
}
