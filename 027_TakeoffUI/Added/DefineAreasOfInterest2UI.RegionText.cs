// The area-of-interest panel's region text: the name of the area a region belongs to, which the location label and
// message show.
namespace Takeoff.UI
{
    public partial class DefineAreasOfInterest2UI
    {
        private string GetRegionText(Brimeto.Vce.Geometry.Region.Region region)
        {
            string baseName;
            return Takeoff.Reports.RegionAOI.GetName(VceProject, Takeoff.Reports.RegionAOI.GetID(region), out baseName);
        }
    }
}
