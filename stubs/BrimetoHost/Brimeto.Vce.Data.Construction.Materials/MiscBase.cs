// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscBase of the host application's SDK: the site improvements measured on
// drawn lines or areas (by area, length, length with cross-section, count).
namespace Brimeto.Vce.Data.Construction.Materials
{
    public class MiscBase : Improvement
    {
        public MiscBase(uint serialNumber) : base(serialNumber) { }

        /// <summary>Whether lengths are measured along the slope (true) or in plan.</summary>
        public bool ShowAsSlope { get; set; }
    }
}
