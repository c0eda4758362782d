// Stand-in for Brimeto.Sdk.Interfaces.UI.CoordinateDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public class CoordinateDesignerProperties
    {
        /// <summary>Decimals the control shows; -1 leaves them to the project's format.</summary>
        public int NumberOfDecimals { get; set; } = -1;

        /// <summary>Writes the settings made on the control over the project's format given.</summary>
        public void MergeFormatProperty(Brimeto.Vce.Units.CoordinateFormatProperties properties)
        {
            if (properties == null) return;
            if (NumberOfDecimals >= 0) properties.NumberOfDecimals = NumberOfDecimals;
        }
    }
}
