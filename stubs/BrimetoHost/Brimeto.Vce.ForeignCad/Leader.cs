// Stand-in for Brimeto.Vce.ForeignCad.Leader of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A leader: an arrow line to an annotation.</summary>
    public class Leader : EntityBase
    {
        public Leader(uint serialNumber) : base(serialNumber) { }
    }
}
