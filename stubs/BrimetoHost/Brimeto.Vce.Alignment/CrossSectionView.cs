// Stand-in for Brimeto.Vce.Alignment.CrossSectionView of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The cross sections of an alignment.</summary>
    public class CrossSectionView : EntityContainerBase
    {
        public CrossSectionView(uint serialNumber) : base(serialNumber) { }

        /// <summary>The profile view the cross sections belong to.</summary>
        public uint ProfileViewSerialNumber { get; set; }

        /// <summary>While paused, graphics are not rebuilt for each change.</summary>
        public bool GraphicsCachePaused { get; private set; }

        /// <summary>How often the graphics were rebuilt.</summary>
        public int Regenerations { get; private set; }

        /// <summary>The stored cross section at the station (meters) on the layer, or null.</summary>
        public StoredCrossSection GetStoredCrossSectionFromSerial(double station, uint layer)
        {
            return this.OfType<StoredCrossSection>().FirstOrDefault(x => x.Station == station && x.Layer == layer);
        }

        public void PauseGraphicsCache(bool pause) => GraphicsCachePaused = pause;

        public void RegenAll() => Regenerations++;
    
        /// <summary>Whether the cross sections are to be built again.</summary>
        public bool CrossSectionsDirty { get; private set; }

        /// <summary>Marks every cross section to be built again; regenerates the graphics now when asked.</summary>
        public void MarkAllCrossSectionsDirty(object transaction, bool regenerate)
        {
            CrossSectionsDirty = true;
            if (regenerate) RegenAll();
        }
    }
}
