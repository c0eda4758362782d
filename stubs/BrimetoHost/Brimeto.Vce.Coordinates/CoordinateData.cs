// Stand-in for Brimeto.Vce.Coordinates.CoordinateData of the host application's SDK: the parts of a coordinate being typed in
// (two plane values, two heights, their qualities and status) before it becomes a keyed-in coordinate.
using System;

namespace Brimeto.Vce.Coordinates
{
    public class CoordinateData
    {
        public CoordinateData(CoordSystem system) { System = system; }

        public CoordSystem System { get; }
        /// <summary>The first plane value (north) and the second (east).</summary>
        public double Planar1 { get; set; }
        public double Planar2 { get; set; }
        public CoordQuality PlanarQuality { get; set; }
        public double Height1 { get; set; }
        public CoordQuality Height1Quality { get; set; }
        public double Height2 { get; set; }
        public CoordQuality Height2Quality { get; set; }
        public EnabledStatus Status { get; set; }

        /// <summary>A keyed-in coordinate of these values: on the grid the first height is the elevation, elsewhere the second.</summary>
        public KeyedIn CreateCoordinate()
        {
            bool grid = System == CoordSystem.Grid;
            return new KeyedIn(System, Planar1, Planar2, PlanarQuality,
                grid ? Height1 : Height2, grid ? Height1Quality : Height2Quality,
                grid ? Height2 : Height1, grid ? Height2Quality : Height1Quality, Status, DateTime.Now);
        }

        /// <summary>The coordinate taken into the other system through the transformer (which throws when it falls outside it).</summary>
        public CoordinateData Transform(ITransformer transformer, CoordSystem target)
        {
            transformer.Transform(CreateCoordinate(), target == CoordSystem.Grid ? CoordType.GridNEE : CoordType.LLHLocal);
            return new CoordinateData(target)
            {
                Planar1 = Planar1, Planar2 = Planar2, PlanarQuality = PlanarQuality,
                Height1 = Height2, Height1Quality = Height2Quality, Height2 = Height1, Height2Quality = Height1Quality, Status = Status
            };
        }
    
        /// <summary>The elevation: on the grid the first height, elsewhere the second (as CreateCoordinate takes it).</summary>
        public double Elevation => System == CoordSystem.Grid ? Height1 : Height2;
    }
}
