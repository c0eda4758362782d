using System;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Allows the Command to perform actions while dragging the mouse. Use this rather than trying to register a 'OnMouseMove' action.
    /// All mouse position events raised while dragging are available through this service.
    /// </summary>
    public interface IDraggingService
    {
        /// <summary>
        /// Set the Dragging Action.
        /// </summary>
        void SetDraggingAction(Action<IViewSupportsCursor, IMouseEventArgsAdapter> action);

        /// <summary>
        /// Clear the Dragging Action.
        /// </summary>
        void ClearDraggingAction();
    }
}
