/*
 * Records pushed mouse handlers in one list per kind and, on dispatch, sends each mouse event to
 * the most recently pushed handler of that kind and then to the public event. Move and down reach
 * both the top handler and their event. Up reaches only the top up handler, because there is no
 * MouseUp event. Leave has no handler list and only raises MouseLeave. Context-verb and
 * show-cursor handlers go through the same push and remove pattern. Digitizer and cursor calls
 * accept their arguments and change no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class GestureDispatcherFake : IGestureDispatcher
    {
        public void DispatchMouseLeave(IViewSupportsCursor view, IMouseEventArgsAdapter args)
        {
            // The incoming mouse args are not forwarded: subscribers get a new EventArgs and only
            // the view.
            MouseLeave?.Invoke(view, new EventArgs());
        }

        public void DispatchMouseMove(IViewSupportsCursor view, IMouseEventArgsAdapter args)
        {
            // LastOrDefault on an empty list yields null, so the null-conditional call skips
            // dispatch. Only the top handler runs: push A then B and a move goes to B alone; after
            // removing B it goes to A.
            m_MouseMoveHandlers.LastOrDefault()?.Invoke(view, args);
            // The event fires after the stack handler and fires whether or not a handler was
            // pushed.
            MouseMove?.Invoke(view, args);
        }

        public void DispatchMouseDown(IViewSupportsCursor view, IMouseEventArgsAdapter args)
        {
            m_MouseDownHandlers.LastOrDefault()?.Invoke(view, args);
            MouseDown?.Invoke(view, args);
        }

        public void DispatchMouseUp(IViewSupportsCursor view, IMouseEventArgsAdapter args)
        {
            // Up events have no public event, so with no pushed up handler a dispatch does
            // nothing.
            m_MouseUpHandlers.LastOrDefault()?.Invoke(view, args);
        }

        public void PushActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler)
        {
            // Appending makes the newest handler the last element, which is what the LastOrDefault
            // dispatch treats as the top.
            m_GetContextVerbsHandlers.Add(getContextVerbsHandler);
        }

        public void PushActiveShowCursorHandler(ShowCursorHandler showCursorHandler)
        {
            m_ShowCursorHandlers.Add(showCursorHandler);
        }

        public void PushActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler)
        {
            m_MouseMoveHandlers.Add(mouseMoveInViewHandler);
        }

        public void PushActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler)
        {
            m_MouseDownHandlers.Add(mouseDownHandler);
        }

        public void PushActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler)
        {
            m_MouseUpHandlers.Add(mouseUpHandler);
        }

        public void RedisplayCursor()
        {
        }


        public void RemoveActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler)
        {
            m_GetContextVerbsHandlers.Remove(getContextVerbsHandler);
        }

        public void RemoveActiveShowCursorHandler(ShowCursorHandler showCursorHandler)
        {
            m_ShowCursorHandlers.Remove(showCursorHandler);
        }

        public void RemoveActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler)
        {
            // List.Remove drops only the first equal delegate. With A, B, A pushed, removing A
            // leaves B, A, so A still handles moves. Removing a handler that was never pushed is
            // ignored.
            m_MouseMoveHandlers.Remove(mouseMoveInViewHandler);
        }

        public void RemoveActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler)
        {
            m_MouseDownHandlers.Remove(mouseDownHandler);
        }

        public void RemoveActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler)
        {
            m_MouseUpHandlers.Remove(mouseUpHandler);
        }

        public void PushActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void PushActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void PushActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void PushActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler)
        {
        }

        public void PushActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler)
        {
        }

        public void PushActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler)
        {
        }

        public void RemoveActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void RemoveActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void RemoveActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler)
        {
        }

        public void RemoveActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler)
        {
        }

        public void RemoveActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler)
        {
        }

        public void RemoveActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler)
        {
        }

        public void PushVisibleCursor(Brimeto.Sdk.UI.ICursor show)
        {
        }

        /// <summary>
        /// Raised by DispatchMouseMove after the top pushed handler.
        /// </summary>
        public event ViewMouseEventHandler MouseMove;
        public event ViewEventHandler MouseLeave;
        public event ViewMouseEventHandler MouseDown;

        private List<GetContextVerbsHandler> m_GetContextVerbsHandlers = new List<GetContextVerbsHandler>();
        private List<ShowCursorHandler> m_ShowCursorHandlers = new List<ShowCursorHandler>();
        /// <summary>
        /// These lists act as stacks: Push appends, Remove deletes the first match, and dispatch
        /// reads the last element.
        /// </summary>
        private List<ViewMouseEventHandler> m_MouseMoveHandlers = new List<ViewMouseEventHandler>();
        private List<ViewMouseEventHandler> m_MouseDownHandlers = new List<ViewMouseEventHandler>();
        private List<ViewMouseEventHandler> m_MouseUpHandlers = new List<ViewMouseEventHandler>();
    }
}
