// Stand-in for the grid coordinates of the host application's SDK (Brimeto.Vce.Coordinates): easting, northing, elevation and ellipsoid height, each part with its quality.
namespace Brimeto.Vce.Coordinates
{
    public abstract class GridCoordinate : ResultCoordinate
    {
        protected GridCoordinate(CoordSystem system, double easting, double northing, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality, double height, CoordQuality heightQuality)
            : base(system, northing, easting, horizontalQuality, elevation, elevationQuality, CoordComponentType.GridElevation)
        {
            Height = height;
            HeightQuality = heightQuality;
        }

        public double Height { get; }
        public CoordQuality HeightQuality { get; }

        /// <summary>A part of quality Unknown is not held (the horizontal part is always held).</summary>
        public override bool HasComponent(CoordComponentType type)
        {
            switch (type)
            {
                case CoordComponentType.GridHorizontal: return true;
                case CoordComponentType.GridElevation: return VerticalQuality != CoordQuality.Unknown;
                case CoordComponentType.GridEllipsoidHeight: return HeightQuality != CoordQuality.Unknown;
                default: return false;
            }
        }

        public override IComponent GetComponent(CoordComponentType type)
        {
            if (!HasComponent(type)) return null;
            if (type == CoordComponentType.GridEllipsoidHeight) return new CoordComponent(HeightQuality, Height);
            return base.GetComponent(type) ?? (type == CoordComponentType.GridHorizontal
                ? new CoordComponent(HorizontalQuality, Second, First)
                : new CoordComponent(VerticalQuality, Third));
        }
    }
}
