// Stand-in for Brimeto.Vce.DeviceIo.FileDescriptor of the host application's SDK: a kind of file a device application takes.
namespace Brimeto.Vce.DeviceIo
{
    public class FileDescriptor
    {
        public FileDescriptor(Brimeto.Vce.Data.Interfaces.FileType type, bool canExport)
        {
            Type = type;
            CanExport = canExport;
        }

        public Brimeto.Vce.Data.Interfaces.FileType Type { get; }

        /// <summary>Whether the host can write files of this kind for the application.</summary>
        public bool CanExport { get; }
    }
}
