// Stand-in for Brimeto.Vce.Data.RawData.RDStation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A raw-data station: the point an instrument or receiver was set up on.</summary>
    public class RDStation : RDPoint
    {
        public RDStation(uint serialNumber) : base(serialNumber) { }

        /// <summary>Where the instrument stood and how it was turned: instrument coordinates to world coordinates.</summary>
        public Brimeto.Vce.Geometry.Matrix4D InstrumentToWorld { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

        /// <summary>The position and the rotations (about X, Y, Z) the station was set to.</summary>
        public Brimeto.Vce.Geometry.Point3D SetupPosition { get; private set; }
        public Brimeto.Vce.Geometry.BiVector3D SetupOrientation { get; private set; }

        public void SetPositionAndOrientation(Brimeto.Vce.Geometry.Point3D position, Brimeto.Vce.Geometry.BiVector3D orientation)
        {
            SetupPosition = position;
            SetupOrientation = orientation;
        }

        /// <summary>The observations taken from this station in the order they were recorded.</summary>
        public System.Collections.Generic.List<RDGenericObs> ObservationsSorted
        {
            get
            {
                var project = GetProject();
                if (project == null) return new System.Collections.Generic.List<RDGenericObs>();
                return System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(
                    System.Linq.Enumerable.SelectMany(RawDataContainer.ProvideRawDataContainer(project).RawDataBlocks, b => System.Linq.Enumerable.OfType<RDGenericObs>(b.RawData)),
                    o => o.Station == this), o => o.RawDataRank));
            }
        }

        /// <summary>The observations taken from this station, in the order the raw data holds them.</summary>
        public System.Collections.Generic.List<RDGenericObs> ObservationsUnsorted
        {
            get
            {
                var project = GetProject();
                if (project == null) return new System.Collections.Generic.List<RDGenericObs>();
                return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(
                    System.Linq.Enumerable.SelectMany(RawDataContainer.ProvideRawDataContainer(project).RawDataBlocks, b => System.Linq.Enumerable.OfType<RDGenericObs>(b.RawData)),
                    o => o.Station == this));
            }
        }
    }
}
