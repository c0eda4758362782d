using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// An IGestureDispatcher is a singleton that is contained within the UIServices file.
    /// It is available as a property on the Desktop object and allows core interface pieces
    /// of the SDK to register themselves for events in the core systems.
    /// For alignment, this is zero or more commands related to stationing,
    /// For the digitizer, this is the single active digitizer command.
    /// This contains the basis of the state required for transition assistance,
    /// A context sensitive right-click menu in the SDK.
    /// </summary>
    public interface IGestureDispatcher
    {
        /// <summary>
        /// Provides a list of verb strings.
        /// </summary>
        void PushActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler);

        /// <summary>
        /// Show a dispatcher cursor (visual cursor) in view.
        /// </summary>
        void PushActiveShowCursorHandler(ShowCursorHandler showCursorHandler);

        /// <summary>
        /// When mouse moves.
        /// </summary>
        void PushActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler);

        /// <summary>
        /// When mouse down.
        /// </summary>
        void PushActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler);

        /// <summary>
        /// When mouse up.
        /// </summary>
        void PushActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler);

        /// <summary>
        /// Redisplay the cursor.
        /// </summary>
        void RedisplayCursor();

        /// <summary>
        /// Removes a handler for verb strings.
        /// </summary>
        void RemoveActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler);

        /// <summary>
        /// Removes a handler for showing the cursor.
        /// </summary>
        void RemoveActiveShowCursorHandler(ShowCursorHandler showCursorHandler);

        /// <summary>
        /// Removes a handler for when the mouse moves.
        /// </summary>
        void RemoveActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler);

        /// <summary>
        /// Removes a handler for when the mouse goes down.
        /// </summary>
        void RemoveActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler);

        /// <summary>
        /// Removes a handler for when the mouse goes up.
        /// </summary>
        void RemoveActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler);

        /// <summary>
        /// When mouse is up with a digitizer.
        /// </summary>
        void PushActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// When mouse is down with a digitizer.
        /// </summary>
        void PushActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// When the mouse is streaming with a digitizer.
        /// </summary>
        void PushActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// When the digitizer is up and raw.
        /// </summary>
        void PushActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler);

        /// <summary>
        /// When the digitizer is streaming and raw.
        /// </summary>
        void PushActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler);

        /// <summary>
        /// When the digitizer cursor is showing.
        /// </summary>
        void PushActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is up.
        /// </summary>
        void RemoveActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is down.
        /// </summary>
        void RemoveActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is streaming.
        /// </summary>
        void RemoveActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is up and raw.
        /// </summary>
        void RemoveActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is streaming and raw.
        /// </summary>
        void RemoveActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler);

        /// <summary>
        /// Removes a handler for when the digitizer is showing its cursor.
        /// </summary>
        void RemoveActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler);

        /// <summary>
        /// Responsible for showing a cursor.
        /// </summary>
        void PushVisibleCursor(ICursor show);

        /// <summary>
        /// Event raised when the Mouse is moved in a view.
        /// </summary>
        event ViewMouseEventHandler MouseMove;

        /// <summary>
        /// Event raised when the mouse leaves a view.
        /// </summary>
        event ViewEventHandler MouseLeave;

        /// <summary>
        /// Event raised when the mouse goes down in a view.
        /// </summary>
        event ViewMouseEventHandler MouseDown;
    }
}
