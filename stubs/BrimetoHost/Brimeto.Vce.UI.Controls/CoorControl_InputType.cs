// Stand-in for Brimeto.Vce.UI.Controls.CoorControl_InputType of the host application's SDK: how a coordinate control's
// coordinate was given (only the kind the parts call: picked in the map view).
namespace Brimeto.Vce.UI.Controls
{
    public enum CoorControl_InputType
    {
        /// <summary>Picked in the map (plan) view.</summary>
        idtMap,
    }
}
