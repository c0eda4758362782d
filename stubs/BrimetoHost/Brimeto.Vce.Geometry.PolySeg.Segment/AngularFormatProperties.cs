// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.AngularFormatProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public class AngularFormatProperties
    {
    }
}
