// Stand-in for Brimeto.Vce.UI.Controls.PointCloudParameters of the host application: the options group the point cloud
// display parameters are kept under.
namespace Brimeto.Vce.UI.Controls
{
    public static class PointCloudParameters
    {
        public const string SettingsGroupKey = "PointCloudParameters";
    }
}
