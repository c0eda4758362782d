// Stand-in for Brimeto.Vce.Interfaces.Units.GenericDesignerProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Format settings made on an edit control; those left unset (-1, Default) keep the project's.</summary>
    public class GenericDesignerProperties
    {
        public int NumberOfDecimals { get; set; } = -1;
        public Brimeto.Vce.Units.ControlBoolean AddSuffix { get; set; }

        /// <summary>Writes the settings made on the control over the format given (a copy of the project's).</summary>
        public void MergeFormatProperty(IFormatProperties properties)
        {
            if (properties == null) return;
            if (NumberOfDecimals >= 0) properties.NumberOfDecimals = NumberOfDecimals;
            if (AddSuffix != Brimeto.Vce.Units.ControlBoolean.Default && properties is Brimeto.Vce.Units.FormatProperties format)
                format.AddSuffix = AddSuffix == Brimeto.Vce.Units.ControlBoolean.True;
        }
    }
}
