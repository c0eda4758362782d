// Stand-in for Brimeto.Vce.Units.Station of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    /// <summary>Stations along a line: formatted and parsed in the project's units.</summary>
    public class Station
    {
    }
}
