// Stand-in for Brimeto.Vce.Gem.ProjectedCutFillMap of the host application's SDK: a cut/fill map measured along a projection direction.
namespace Brimeto.Vce.Gem
{
    [System.Runtime.InteropServices.Guid("5C2E81D4-2A7B-4E1A-8D3F-1B9E6C4A7F02")]
    public class ProjectedCutFillMap : SurfaceCutFillMap
    {
        public ProjectedCutFillMap(uint serialNumber) : base(serialNumber) { }
    }
}
