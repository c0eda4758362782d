// Stand-in for Brimeto.Vce.Corridor.TemplateBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A corridor template: the nodes of a road's cross section.</summary>
    public class TemplateBase
    {
    }
}
