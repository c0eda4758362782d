// Stand-in for Brimeto.Sdk.Interfaces.UI.UnitsEditDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.Interfaces.UI
{
    /// <summary>How a units edit box shows its value; Default and -1 leave a setting to the project's format.</summary>
    public class UnitsEditDesignerProperties
    {
        public int NumberOfDecimals { get; set; } = -1;
        public ControlBoolean AddSpace { get; set; }
        public ControlBoolean AddSuffix { get; set; }
        public ControlBoolean ShowTrailingZeros { get; set; }

        /// <summary>Takes the project's format for every setting left unset here.</summary>
        public void MergeFormatProperty(IFormatProperties properties)
        {
            if (!(properties is FormatProperties p)) return;
            if (NumberOfDecimals < 0) NumberOfDecimals = p.NumberOfDecimals;
            if (AddSuffix == ControlBoolean.Default) AddSuffix = p.AddSuffix ? ControlBoolean.True : ControlBoolean.False;
            if (AddSpace == ControlBoolean.Default) AddSpace = AddSuffix;
        }
    }
}
