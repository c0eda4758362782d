// Stand-in for Brimeto.Vce.Corridor.InstructionBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>An instruction of a template: a node made from its reference node (the template hands it its code's serial number).</summary>
    public abstract class InstructionBase : IVirtualTemplateNode
    {
        /// <summary>The serial number of the node's code.</summary>
        public uint Code { get; set; }

        /// <summary>The template the instruction was added to.</summary>
        public TemplateBase Template { get; internal set; }

        /// <summary>The node's code, looked up in its template's code list (null if none).</summary>
        public Code GetCode() => Template?.LookupCode(Code);
    }
}
