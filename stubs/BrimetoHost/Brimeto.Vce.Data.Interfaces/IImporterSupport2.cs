// Stand-in for Brimeto.Vce.Data.Interfaces.IImporterSupport2 of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer that works under a host importer and can keep its files in a sub-folder.</summary>
    public interface IImporterSupport2
    {
        IImporterHost Host { get; set; }
        bool UseSubfolder { get; }
    }
}
