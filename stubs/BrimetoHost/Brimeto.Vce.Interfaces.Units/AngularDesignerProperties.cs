// Stand-in for Brimeto.Vce.Interfaces.Units.AngularDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public class AngularDesignerProperties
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

        /// <summary>The range the rubber-band angle is drawn in (the UI SDK's AngleStyle value).</summary>
        public int DisplayedAngularStyle { get; set; }

        /// <summary>How the angle's range is written (the number of a SingleRevolutionMode), as the designer sets it.</summary>
        public int SingleRevolutionMode { get; set; }

        /// <summary>Whether the angle is written with its identifier, its prefix, and brought into one revolution (the designer's
        /// settings; Default leaves them to the project's format).</summary>
        public Brimeto.Vce.Units.ControlBoolean AddIdentifier { get; set; }
        public Brimeto.Vce.Units.ControlBoolean AddPrefix { get; set; }
        public Brimeto.Vce.Units.ControlBoolean SingleRevolution { get; set; }
    }
}
