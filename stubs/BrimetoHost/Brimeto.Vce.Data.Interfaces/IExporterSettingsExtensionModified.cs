// Stand-in for Brimeto.Vce.Data.Interfaces.IExporterSettingsExtensionModified of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Exporter settings that tell whether they change the data exported.</summary>
    public interface IExporterSettingsExtensionModified
    {
        bool ExtensionModified { get; set; }
    }
}
