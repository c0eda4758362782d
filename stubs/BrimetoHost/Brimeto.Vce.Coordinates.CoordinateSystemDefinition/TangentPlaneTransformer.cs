// Stand-in for the transformer a coordinate system definition of the host application's SDK gives (Brimeto.Vce.Coordinates.ITransformer):
// grid positions to latitude and longitude through the definition's plane tangent to a sphere at its origin.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class TangentPlaneTransformer : ITransformer
    {
        private readonly CSDefinition definition;

        public TangentPlaneTransformer(CSDefinition definition) { this.definition = definition; }

        /// <summary>A grid coordinate (north first, east second) in the kind asked for.</summary>
        public ICoordinate Transform(ICoordinate coordinate, CoordType type) => Transform(coordinate.Position, type);

        public ICoordinate Transform(NEECoordinate coordinate, CoordType type) => Transform(coordinate.Position, type);

        private ICoordinate Transform(Point3D grid, CoordType type)
        {
            switch (type)
            {
                case CoordType.GridE:
                case CoordType.GridNEE:
                case CoordType.GridNEEHlocal:
                    return new ResultCoordinate(CoordSystem.Grid, grid.Y, grid.X, CoordQuality.Good, grid.Z, CoordQuality.Good, CoordComponentType.GridElevation);
                default:
                    var geodetic = definition.GridToGeodetic(grid);
                    return new GeodeticCoordinate(geodetic.Y, geodetic.X, geodetic.Z);
            }
        }
    }
}
