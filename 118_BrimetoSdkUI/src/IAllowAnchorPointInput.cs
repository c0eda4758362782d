using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Input that can be made relative to an anchor point.
    /// </summary>
    public interface IAllowAnchorPointInput
    {
        /// <summary>
        /// Removes the current anchor point.
        /// </summary>
        void ClearAnchorPoint();

        MousePosition AnchorPoint { get; set; }

        Point3D PreviousAnchorPoint { get; set; }

        /// <summary>
        /// When set, input is adjusted relative to the anchor point.
        /// </summary>
        bool AdjustByAnchorPoint { get; set; }

        event EventHandler AnchorPointChanged;

        /// <summary>
        /// Lets an implementation refuse a proposed anchor point.
        /// </summary>
        bool AllowAnchorPointChange(MousePosition ap);

        void UpdateScrollAnchor();
    }
}
