// Stand-in for Brimeto.Sdk.Interfaces.UI.VerticalAngleDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public class VerticalAngleDesignerProperties
    {
        /// <summary>Decimals the control shows; -1 leaves them to the project's format.</summary>
        public int NumberOfDecimals { get; set; } = -1;
        public Brimeto.Vce.Units.ControlBoolean AddSuffix { get; set; }

        /// <summary>Writes the settings made on the control over the project's format given.</summary>
        public void MergeFormatProperty(Brimeto.Vce.Units.AngularFormatProperties properties)
        {
            if (properties == null) return;
            if (NumberOfDecimals >= 0) properties.NumberOfDecimals = NumberOfDecimals;
            if (AddSuffix != Brimeto.Vce.Units.ControlBoolean.Default) properties.AddSuffix = AddSuffix == Brimeto.Vce.Units.ControlBoolean.True;
        }
    }
}
