// Stand-in for Brimeto.Vce.Data.Interfaces.IImporterTypeDescription of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer that reads several kinds of file, each with a description.</summary>
    public interface IImporterTypeDescription
    {
        string TypeDescription { get; set; }
        string[] GetTypeDescriptions();
    }
}
