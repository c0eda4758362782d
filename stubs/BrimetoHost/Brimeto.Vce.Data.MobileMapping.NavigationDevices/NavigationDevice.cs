// Stand-in for Brimeto.Vce.Data.MobileMapping.NavigationDevices.NavigationDevice of the host application's SDK: an aiding
// sensor of a mission's positioning system, whether it was in use and its lever arm.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MobileMapping.NavigationDevices
{
    public abstract class NavigationDevice
    {
        public bool Enabled { get; set; }

        public Vector3D InstallationLeverArm { get; set; }
    }
}
