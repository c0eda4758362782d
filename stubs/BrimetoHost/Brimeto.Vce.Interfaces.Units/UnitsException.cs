// Stand-in for Brimeto.Vce.Interfaces.Units.UnitsException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>A value that cannot be shown in or read from the given units.</summary>
    public class UnitsException : Exception
    {
        public UnitsException(string message) : base(message) { }
    }
}
