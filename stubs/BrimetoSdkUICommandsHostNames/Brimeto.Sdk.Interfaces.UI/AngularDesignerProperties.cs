// Stand-in for Brimeto.Sdk.Interfaces.UI.AngularDesignerProperties of the host application's SDK, as 094's arc panel names it: the
// designer settings of an angle edit, which its callers cast the coordinate edit's settings to; the revolution mode is a number there.
namespace Brimeto.Sdk.Interfaces.UI
{
    public class AngularDesignerProperties : CoordinateDesignerProperties
    {
        /// <summary>How the angle's range is written (the number of a revolution mode).</summary>
        public new int SingleRevolutionMode { get; set; }
    }
}
