// Stand-in for Brimeto.Vce.Core.StaticSelection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public class StaticSelection
    {
            public string Name { get; set; }
}
}
