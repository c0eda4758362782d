// Stand-in for Brimeto.Vce.Interfaces.Units.AzimuthDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public class AzimuthDesignerProperties : GenericDesignerProperties
    {
    }
}
