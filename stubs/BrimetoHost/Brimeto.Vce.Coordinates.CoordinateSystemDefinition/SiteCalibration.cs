// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.SiteCalibration of the host application's SDK: a coordinate system
// definition made by a site calibration, with or without a site location.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class SiteCalibration : CSDefinition
    {
        public bool HasSiteLocation { get; set; }
    }
}
