// Stand-in for the layer a trajectory version of the host application's SDK is drawn on (Brimeto.Vce.Data.MobileMapping.Traceability):
// showing or hiding the layer shows or hides the version.
namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class TrajectoryLayer
    {
        private readonly TrajectoryVersion version;

        public TrajectoryLayer(TrajectoryVersion version)
        {
            this.version = version;
        }

        public bool Visible
        {
            get => version.Visible;
            set => version.Visible = value;
        }
    }
}
