using System.Runtime.InteropServices;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.Skp
{
    /// <summary>The raw data block of an imported SketchUp model: the file's properties and the members made from it.</summary>
    [Guid("3F5B9A21-7C8E-4D06-B1A4-E92D6C0F5A38")]
    public class SKPDataBlock : RawDataBlock
    {
        public SKPDataBlock(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
