// Stand-in for Brimeto.Vce.Data.MobileMapping.NavigationDevices.GamsDevice of the host application's SDK: the GNSS
// azimuth measurement (second antenna) of a mission; its lever arm is the antennas' baseline.
namespace Brimeto.Vce.Data.MobileMapping.NavigationDevices
{
    public class GamsDevice : NavigationDevice
    {
    }
}
