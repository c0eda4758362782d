// Stand-in for Brimeto.Vce.Data.RawData.E57Format of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Facts of the E57 file format.</summary>
    public static class E57Format
    {
        /// <summary>The file signature at the start of an E57 file.</summary>
        public const string E57Signature = "ASTM-E57";
    }
}
