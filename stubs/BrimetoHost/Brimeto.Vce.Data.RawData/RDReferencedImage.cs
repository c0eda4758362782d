// Stand-in for Brimeto.Vce.Data.RawData.RDReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An image taken at a station, placed by its station and angles.</summary>
    public class RDReferencedImage : RDStation
    {
        public RDReferencedImage(uint serialNumber) : base(serialNumber) { }
    }
}
