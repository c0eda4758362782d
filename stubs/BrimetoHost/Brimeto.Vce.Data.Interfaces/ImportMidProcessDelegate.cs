// Stand-in for Brimeto.Vce.Data.Interfaces.ImportMidProcessDelegate of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Called between reading a file and adding its data to the project.</summary>
    public delegate void ImportMidProcessDelegate(IImportedFile importedFile);
}
