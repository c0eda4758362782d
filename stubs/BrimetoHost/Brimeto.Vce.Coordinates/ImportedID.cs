// Stand-in for Brimeto.Vce.Coordinates.ImportedID of the host application's SDK: an imported coordinate: a horizontal pair and a third value (a height or an elevation), each with a quality and uncertainties.
using System;

namespace Brimeto.Vce.Coordinates
{
    public class ImportedID : IIDCoordinate
    {
        private readonly Component horizontal;
        private readonly Component third;

        public ImportedID(CoordSystem system, double first, double second, CoordQuality horizontalQuality, float[] horizontalUncertainties,
            double thirdValue, CoordQuality thirdQuality, float thirdUncertainty, CoordComponentType thirdType, EnabledStatus status)
        {
            CoordSystem = system;
            horizontal = new Component(new[] { first, second }, horizontalQuality);
            third = new Component(new[] { thirdValue }, thirdQuality);
            ThirdType = thirdType;
            HorizontalUncertainties = horizontalUncertainties ?? new float[0];
            ThirdUncertainty = thirdUncertainty;
            Status = status;
        }

        public CoordSystem CoordSystem { get; }
        public CoordComponentType ThirdType { get; }
        public float[] HorizontalUncertainties { get; }
        public float ThirdUncertainty { get; }
        public EnabledStatus Status { get; }
        public uint UniqueID { get; set; }

        public bool HasComponent(CoordComponentType type) => GetComponent(type) != null;

        /// <summary>East, north and the third value as a point.</summary>
        public Brimeto.Vce.Geometry.Point3D Position => new Brimeto.Vce.Geometry.Point3D(horizontal[1], horizontal[0], third[0]);
        public bool HasHorizontal => !double.IsNaN(horizontal[0]);
        public bool HasElevation => !double.IsNaN(third[0]) && ThirdType != CoordComponentType.Ellipsoidal && ThirdType != CoordComponentType.GridEllipsoidHeight;
        public bool HasEllipsHeight => !double.IsNaN(third[0]) && (ThirdType == CoordComponentType.Ellipsoidal || ThirdType == CoordComponentType.GridEllipsoidHeight);
        public string Format(Brimeto.Vce.Interfaces.Units.CoordinateType type, double value) => double.IsNaN(value) ? "?" : value.ToString("F3");

        public IComponent GetComponent(CoordComponentType type)
        {
            if (type == CoordComponentType.Horizontal || type == CoordComponentType.GridHorizontal)
                return double.IsNaN(horizontal[0]) ? null : horizontal;
            if (type == ThirdType)
                return double.IsNaN(third[0]) ? null : third;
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
            public int Count => values.Length;
            public CoordQuality CoordQuality { get; }
        }

        public bool HasVertical => HasElevation || HasEllipsHeight;
    

        public CoordComponentType[] CoordComponentTypes => global::System.Linq.Enumerable.ToArray(global::System.Linq.Enumerable.Where(Brimeto.Vce.Coordinates.Component.CoordComponentTypes, HasComponent));
}
}
