// Stand-in for Brimeto.Vce.Data.RawData.CoordEntityBase of the host application's SDK: a raw coordinate record of a point, with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public abstract class CoordEntityBase : RDPoint
    {
        protected CoordEntityBase(uint serialNumber) : base(serialNumber) { }
    

        /// <summary>Whether the coordinate takes part in the point's computation.</summary>
        public Brimeto.Vce.Coordinates.EnabledStatus Status { get; set; }

        /// <summary>The coordinate the record holds.</summary>
        public Brimeto.Vce.Coordinates.ICoordinate Coordinate { get; set; }

        /// <summary>The coordinate records of the project's raw data that name the point.</summary>
        public static System.Collections.IEnumerable GetCoordEntities(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Coordinates.Point point)
        {
            var container = RawDataContainer.ProvideRawDataContainer((Brimeto.Vce.Core.Components.Project)project);
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<CoordEntityBase>(container.AllRawData), c => c.PointID == point?.PointID));
        }
}
}
