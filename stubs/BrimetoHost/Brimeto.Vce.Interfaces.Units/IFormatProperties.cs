// Stand-in for Brimeto.Vce.Interfaces.Units.IFormatProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public interface IFormatProperties
    {
        int NumberOfDecimals { get; set; }
    
        /// <summary>Whether numbers are written with group dividers (thousands separators).</summary>
        bool ShowGroupDivider { get; set; }
}
}
