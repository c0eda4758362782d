// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingRun of the host application's SDK: a mobile mapping run of the first kind (imported from a single run file): the data its devices captured.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingRun : EntityContainerBase
    {
        public MobileMappingRun(uint serialNumber)
            : base(serialNumber)
        {
        }
    
        /// <summary>The id of the run's mission and the file its trajectory was read from.</summary>
        public string Mission { get; set; }
        public string TrajectorySource { get; set; }

        /// <summary>The run's stations (its image stations among them), as members or by serial number.</summary>
        public Brimeto.Vce.Data.RawData.RelatedObjectList Stations { get; } = new Brimeto.Vce.Data.RawData.RelatedObjectList();

        /// <summary>The run's stations that hold images, in order.</summary>
        public System.Collections.Generic.List<Brimeto.Vce.Data.RawData.RDImageStation> StationsWithImages
            => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Brimeto.Vce.Data.RawData.RDImageStation>(Stations), s => s.ImagesDefined));
    }
}
