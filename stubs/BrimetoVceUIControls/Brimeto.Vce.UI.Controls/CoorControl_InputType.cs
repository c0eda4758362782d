// Stand-in for Brimeto.Vce.UI.Controls.CoorControl_InputType of the host application: how a coordinate control was given its
// value, under the names the panels compare the control's input method with (the UI SDK's InputMethod values).
namespace Brimeto.Vce.UI.Controls
{
    public static class CoorControl_InputType
    {
        /// <summary>Picked in a map (plan) view with the mouse.</summary>
        public const Brimeto.Sdk.UI.InputMethod idtMap = Brimeto.Sdk.UI.InputMethod.Mouse;
    }
}
