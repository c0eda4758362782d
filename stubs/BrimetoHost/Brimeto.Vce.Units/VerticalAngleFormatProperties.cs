// Stand-in for Brimeto.Vce.Units.VerticalAngleFormatProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    /// <summary>How vertical angles are shown.</summary>
    public class VerticalAngleFormatProperties
    {
    }
}
