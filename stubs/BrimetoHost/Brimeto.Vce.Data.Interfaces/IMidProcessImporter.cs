// Stand-in for Brimeto.Vce.Data.Interfaces.IMidProcessImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer run by another importer.</summary>
    public interface IMidProcessImporter
    {
        IImporterHost Host { get; set; }
        bool NormalImport { get; set; }
        IImportedFile Originator { get; set; }
        string OriginatorName { get; set; }
        ImportMidProcessDelegate MidProcessDelegate { get; set; }
    }
}
