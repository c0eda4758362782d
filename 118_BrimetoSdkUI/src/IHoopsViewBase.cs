using System;
using Brimeto.Vce.Concepts;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Primitives required for the Hoops View/Dispatcher Handshake.
    /// </summary>
    public interface IHoopsViewBase
    {
        /// <summary>
        /// Exposes the ParentForm.
        /// </summary>
        object ParentForm { get; }

        /// <summary>
        /// Exposes the ViewType.
        /// </summary>
        Guid ViewType { get; }

        /// <summary>
        /// Shows the dispatcher cursor.
        /// </summary>
        void ShowDispatcherCursor();

        /// <summary>
        /// Called when a pixel has been picked in the View.
        /// </summary>
        /// <param name="pickCursorSerialNumber">PickCursorSerial</param>
        /// <param name="pickedPixel">PickedPoint</param>
        void PixelPicked(uint pickCursorSerialNumber, Point3D pickedPixel);
    }
}
