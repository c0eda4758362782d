// Stand-in for Brimeto.Properties.BooleanConverter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Properties
{
    /// <summary>Shows booleans in property grids.</summary>
    public class BooleanConverter : System.ComponentModel.BooleanConverter
    {
    }
}
