// Stand-in for Brimeto.Vce.Data.RawData.OrthoReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An ortho-rectified image placed in the project.</summary>
    public class OrthoReferencedImage : RDReferencedImage
    {
        public OrthoReferencedImage(uint serialNumber) : base(serialNumber) { }
    }
}
