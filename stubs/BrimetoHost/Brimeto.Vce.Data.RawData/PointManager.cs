// Stand-in for Brimeto.Vce.Data.RawData.PointManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Finds the project's points by name.</summary>
    public class PointManager
    {
    }
}
