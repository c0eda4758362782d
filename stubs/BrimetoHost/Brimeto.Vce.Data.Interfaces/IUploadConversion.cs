// Stand-in for Brimeto.Vce.Data.Interfaces.IUploadConversion of the host application's SDK: an exporter that writes the version a device application takes.
namespace Brimeto.Vce.Data.Interfaces
{
    public interface IUploadConversion
    {
        string RequiredVersion { get; set; }
    }
}
