// Stand-in for Brimeto.Vce.DeviceIo.Device of the host application's SDK: a connected field device, plain: its name and the
// folder its files are reached at.
namespace Brimeto.Vce.DeviceIo
{
    public class Device
    {
        public string Name { get; set; }

        /// <summary>Where the device's file system is reached from this computer.</summary>
        public string RootFolder { get; set; }
    }
}
