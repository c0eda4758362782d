/*
 * Two callbacks for implementers: one receives the added Coordinate, the other carries no data.
 */
namespace Brimeto.MGISSDK.Geometries
{
    public interface ICoordinateCollectionParent
    {
        void CoordinateAdded(Coordinate coord);
        void CoordinatesChanged();
    }
}
