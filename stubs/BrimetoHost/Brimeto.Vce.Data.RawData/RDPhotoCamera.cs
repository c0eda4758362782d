// Stand-in for Brimeto.Vce.Data.RawData.RDPhotoCamera of the host application's SDK: the camera of a photo station, which can
// hold back the undoing of its images' projections while it is being calibrated.
namespace Brimeto.Vce.Data.RawData
{
    public class RDPhotoCamera : RDCamera
    {
        public RDPhotoCamera(uint serialNumber) : base(serialNumber) { }

        public bool UndoImageProjections { get; set; } = true;
    }
}
