// Stand-in for Brimeto.Vce.Data.MobileMapping.Cameras.CameraMarker of the host application's SDK: the marker a view shows
// where a run's camera took a picture.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping.Cameras
{
    public class CameraMarker : EntityBase
    {
        public CameraMarker(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
