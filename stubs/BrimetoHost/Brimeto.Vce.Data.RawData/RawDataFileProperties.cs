// Stand-in for Brimeto.Vce.Data.RawData.RawDataFileProperties of the host application's SDK: the file a raw data block was read from.
using System.IO;
using System.Security.Cryptography;

namespace Brimeto.Vce.Data.RawData
{
    public class RawDataFileProperties
    {
        public string FullName { get; set; }

        /// <summary>A hash of the file's contents (the first four bytes of its MD5), so a re-import of the same data is recognised.</summary>
        public uint ComputeFileHashCode()
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(FullName))
            {
                var hash = md5.ComputeHash(stream);
                return (uint)(hash[0] | hash[1] << 8 | hash[2] << 16 | hash[3] << 24);
            }
        }
    }
}
