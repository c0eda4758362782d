namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// ISupportCoordinateMouseInput interface
    /// ITabularCoordinateEditControl and IStreamingCoordinateEditControl inherit this interface.
    /// </summary>
    public interface ISupportCoordinateMouseInput : ISupportTextBoxInput
    {
        /// <summary>
        /// This function is used to draw border for the control show to user:
        /// 
        /// 1. In streaming digitizer view, draw the geometry to determine if it is a valid point that can be calculated for mouse Down and the green line indicating a valid calculation, otherwise (in green) red line
        /// 2. Check AdjustByAnchorPoint's value if true, then it should be the 2 Vector3D
        ///    AnchorPoint, AnchorVector, and draw the 2 Vector3D, otherwise (false) it should be AnchorCircle.
        /// </summary>
        void DefineCursor();
    }
}
