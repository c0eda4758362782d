// Stand-in for Brimeto.Vce.Corridor.Level of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A level (grade) template node.</summary>
    public class Level : Brimeto.Vce.Core.EntityBase
    {
        public Level(uint serialNumber) : base(serialNumber) { }
    }
}
