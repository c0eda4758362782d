// Stand-in for Brimeto.Vce.Data.RawData.RawDataBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A block of raw data read from one file: its points, observations and the file it came from.</summary>
    public class RawDataBlock : EntityContainerBase
    {
        public RawDataBlock(uint serialNumber) : base(serialNumber) { }
    }
}
