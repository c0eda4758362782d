// Stand-in for Brimeto.Sdk.Interfaces.UI.CoordinateDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public class CoordinateDesignerProperties : Brimeto.Vce.Interfaces.Units.GenericDesignerProperties
    {

        /// <summary>Whether angles shown in the edit stay within one revolution.</summary>
        public bool SingleRevolutionMode { get; set; }
    }
}
