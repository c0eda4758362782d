// Stand-in for Brimeto.Vce.Data.RawData.RawDataContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>The project's container of raw data (stations, observations, vectors).</summary>
    public class RawDataContainer : EntityContainerBase
    {
        public RawDataContainer(uint serialNumber) : base(serialNumber) { }

        /// <summary>The project's raw-data container, added under the root the first time.</summary>
        public static RawDataContainer ProvideRawDataContainer(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<RawDataContainer>().FirstOrDefault() ?? root.Add<RawDataContainer>();
        }

        /// <summary>Adds an empty raw data block for a file.</summary>
        public RawDataBlock AddRawDataBlock() => Add<RawDataBlock>();

        /// <summary>The serial numbers of the points the raw data blocks made.</summary>
        public List<uint> AllPoints => this.OfType<RawDataBlock>().SelectMany(b => b.Members).Distinct().ToList();

        public RawDataAccess RawDataAccess => new RawDataAccess(this);

        /// <summary>The observations to the point with the given serial number.</summary>
        public IEnumerable<RDGenericObs> GetObservationsTo(uint pointSerialNumber)
        {
            var point = Concordance?.Lookup(pointSerialNumber) as Brimeto.Vce.Coordinates.Point;
            if (point == null) return Enumerable.Empty<RDGenericObs>();
            return this.OfType<RDGenericObs>().Where(o => o.PointID == point.PointID).ToList();
        }

        /// <summary>The project's point finder.</summary>
        public PointManager PointManager => new PointManager(GetProject());

        /// <summary>The raw data blocks (one for each imported file).</summary>
        public IEnumerable<RawDataBlock> RawDataBlocks => this.OfType<RawDataBlock>().ToList();

        /// <summary>All raw data records of the container.</summary>
        public IEnumerable<object> AllRawData => this.Cast<object>().ToList();

        /// <summary>The raw data (observations) of the point with the given serial number.</summary>
        public IEnumerable<RDGenericObs> GetRawData(uint serialNumber) => GetObservationsTo(serialNumber);

        /// <summary>The observations from the point with the given serial number.</summary>
        public IEnumerable<RDGenericObs> GetObservationsFrom(uint pointSerialNumber) => RawDataAccess.GetObservationsFrom(pointSerialNumber);
    

        /// <summary>The project point the station stands on (of the station's point name); null where there is none.</summary>
        public Brimeto.Vce.Coordinates.Point FindPoint(RDImageStation station) => station == null ? null : PointManager.FindFirstPoint(station.PointID);

        /// <summary>The project point a record names (of its point name); null where there is none.</summary>
        public Brimeto.Vce.Coordinates.Point FindPoint(RDPoint record) => record == null ? null : PointManager.FindFirstPoint(record.PointID);
}
}
