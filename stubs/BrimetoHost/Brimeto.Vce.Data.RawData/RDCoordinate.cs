// Stand-in for Brimeto.Vce.Data.RawData.RDCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>A coordinate recorded in raw data.</summary>
    public class RDCoordinate : RDPoint
    {
        public RDCoordinate(uint serialNumber) : base(serialNumber) { }
    }
}
