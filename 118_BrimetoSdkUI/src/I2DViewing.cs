namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Zooming and panning of a 2D view.
    /// </summary>
    public interface I2DViewing
    {
        /// <summary>
        /// Zooms the view by scaleFactor.
        /// </summary>
        void Magnify(double scaleFactor);

        /// <summary>
        /// The bounds are in world units, given as left, bottom, right and top.
        /// </summary>
        void SetTransformationMatrix(double worldLeft, double worldBottom, double worldRight, double worldTop);

        void SetCameraToArea(double worldLeft, double worldBottom, double worldRight, double worldTop);

        /// <summary>
        /// Fits the visible area to the extents of the drawing.
        /// </summary>
        void SetVisibleAreaToExtents();
    }
}
