// Stand-in for Brimeto.Vce.Data.Interfaces.IImporterHost of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The importer that hands work to another one.</summary>
    public interface IImporterHost
    {
            /// <summary>The importer that reads that file; null where none does.</summary>
        IImporter FindImporter(string filePath);
}
}
