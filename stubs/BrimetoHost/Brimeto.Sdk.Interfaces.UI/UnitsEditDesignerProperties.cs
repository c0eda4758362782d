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

        /// <summary>Writes the settings made here over the format given (a copy of the project's); the decimals always, so an unset -1 tells the caller to take the unit's own.</summary>
        public void MergeFormatProperty(IFormatProperties properties)
        {
            if (!(properties is FormatProperties p)) return;
            p.NumberOfDecimals = NumberOfDecimals;
            if (AddSuffix != ControlBoolean.Default) p.AddSuffix = AddSuffix == ControlBoolean.True;
        }
    }
}
