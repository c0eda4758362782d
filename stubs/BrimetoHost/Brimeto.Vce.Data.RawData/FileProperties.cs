// Stand-in for Brimeto.Vce.Data.RawData.FileProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Facts about an imported file.</summary>
    public class FileProperties : IFileProperties
    {
        public string FullName { get; set; }

        public bool IsReadOnly { get; set; }

        public string FilePath => FullName;

        public string Name => System.IO.Path.GetFileName(FullName ?? string.Empty);

        public bool AutoRefresh { get; set; }

        /// <summary>A hash of the file's contents (the first four bytes of its MD5).</summary>
        public uint ComputeFileHashCode()
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = System.IO.File.OpenRead(FullName))
            {
                var hash = md5.ComputeHash(stream);
                return (uint)(hash[0] | hash[1] << 8 | hash[2] << 16 | hash[3] << 24);
            }
        }
    }
}
