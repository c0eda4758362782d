// Stand-in for Brimeto.Vce.Alignment.StoredCrossSection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A cross section stored at one station.</summary>
    public class StoredCrossSection : EntityBase
    {
        public StoredCrossSection(uint serialNumber) : base(serialNumber) { }
    }
}
