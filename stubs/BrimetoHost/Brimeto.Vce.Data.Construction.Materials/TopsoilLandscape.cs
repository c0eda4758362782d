// Stand-in for Brimeto.Vce.Data.Construction.Materials.TopsoilLandscape of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>An area site improvement of topsoil: the topsoil material (its serial number), the topsoil's thickness and
    /// the extra thickness stripped below it.</summary>
    public class TopsoilLandscape : MiscArea
    {
        public TopsoilLandscape(uint serialNumber) : base(serialNumber) { }

        public uint TopsoilMaterial { get; set; }
        public double TopThickness { get; set; }
        public double ExtraThickness { get; set; }
    }
}
