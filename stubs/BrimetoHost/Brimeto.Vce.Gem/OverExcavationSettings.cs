// Stand-in for Brimeto.Vce.Gem.OverExcavationSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The settings one over-excavation surface was made with: its boundaries, depths below existing and finish
    /// ground, template, strata limit and reference surfaces.</summary>
    public class OverExcavationSettings : Brimeto.Vce.Core.EntityBase
    {
        public OverExcavationSettings(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Interfaces.SnapIn.ISelectionOfEntities OverExcavationObjects { get; set; }
        public double OverExcavationDefaultDepthExisting { get; set; }
        public double OverExcavationDepthExistingMax { get; set; }
        public double OverExcavationDefaultDepthFinish { get; set; }
        public uint OverExcavateSurfaceSerial { get; set; }
        public uint OverExcavateStrataLimitSurface { get; set; }
        public uint OverExcavationTemplate { get; set; }
        public uint ReferenceFinishSurfaceSerialNumber { get; set; }
        public uint ReferenceExistingSurfaceSerialNumber { get; set; }
        public bool UseTakeoffReportSurfaces { get; set; }

        /// <summary>Keeps the takeoff's current over-excavation boundaries as this surface's.</summary>
        public void SaveSelectionSet()
        {
            if (CurrentProject != null)
                OverExcavationObjects = TakeoffSettings.ProvideObject(CurrentProject).OverExcavationObjects;
        }
    }
}
