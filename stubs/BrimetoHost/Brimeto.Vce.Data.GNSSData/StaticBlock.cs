// Stand-in for Brimeto.Vce.Data.GNSSData.StaticBlock of the host application's SDK: a static GNSS observation file in the
// project (a base station's data), with its name and file.
using System.IO;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.GNSSData
{
    public class StaticBlock : RawDataBlock
    {
        public StaticBlock(uint serialNumber) : base(serialNumber) { }

        /// <summary>The name shown for the station.</summary>
        public string FriendlyName { get; set; }

        /// <summary>The observation file.</summary>
        public FileInfo FileProperties { get; set; }
    }
}
