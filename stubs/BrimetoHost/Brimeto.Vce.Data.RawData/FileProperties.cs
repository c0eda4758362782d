// Stand-in for Brimeto.Vce.Data.RawData.FileProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Facts about an imported file.</summary>
    public class FileProperties
    {
        public string FullName { get; set; }
    }
}
