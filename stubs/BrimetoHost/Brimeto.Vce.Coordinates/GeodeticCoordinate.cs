// Stand-in for a latitude, longitude and height coordinate of the host application's SDK (Brimeto.Vce.Coordinates): its measured
// component holds latitude and longitude (radians), its height components the height.
namespace Brimeto.Vce.Coordinates
{
    public class GeodeticCoordinate : ResultCoordinate
    {
        public GeodeticCoordinate(double latitude, double longitude, double height)
            : base(CoordSystem.LLH, latitude, longitude, CoordQuality.Good, height, CoordQuality.Good, CoordComponentType.MEASURED)
        {
        }

        public override bool HasComponent(CoordComponentType type)
        {
            switch (type)
            {
                case CoordComponentType.MEASURED: return true;
                case CoordComponentType.GridEllipsoidHeight:
                case CoordComponentType.GRID_ELEVATION:
                case CoordComponentType.Ellipsoidal: return !double.IsNaN(Third);
                default: return false;
            }
        }

        public override IComponent GetComponent(CoordComponentType type)
        {
            if (!HasComponent(type)) return null;
            return type == CoordComponentType.MEASURED ? new CoordComponent(HorizontalQuality, First, Second) : new CoordComponent(VerticalQuality, Third);
        }
    }
}
