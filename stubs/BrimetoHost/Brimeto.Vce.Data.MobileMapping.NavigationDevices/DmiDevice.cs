// Stand-in for Brimeto.Vce.Data.MobileMapping.NavigationDevices.DmiDevice of the host application's SDK: the distance
// measuring instrument (wheel odometer) of a mission.
namespace Brimeto.Vce.Data.MobileMapping.NavigationDevices
{
    public class DmiDevice : NavigationDevice
    {
        public double ScaleFactor { get; set; }
    }
}
