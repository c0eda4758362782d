// Stand-in for Brimeto.Vce.DeviceIo.DeviceApplication of the host application's SDK: an application on a connected field device,
// with the files it takes.
namespace Brimeto.Vce.DeviceIo
{
    public class DeviceApplication
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public FileDescriptor[] KnownFiles { get; set; } = new FileDescriptor[0];

        /// <summary>The device the application runs on.</summary>
        public Device Device { get; set; }
    }
}
