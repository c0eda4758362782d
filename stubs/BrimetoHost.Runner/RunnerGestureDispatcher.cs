// Stand-in for the host's gesture dispatcher as the UI SDK sees it (Brimeto.Sdk.UI.IGestureDispatcher): the host stand-in's
// dispatcher (Brimeto.Vce.UI.Controls.GestureDispatcher), whose views hand it their mouse moves and presses; the handler
// pushed last of each kind is the active one. The runner has no digitizer, so digitizer handlers are never called.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Dispatcher = Brimeto.Vce.UI.Controls.GestureDispatcher;

namespace Brimeto.Host.Runner
{
    public class RunnerGestureDispatcher : IGestureDispatcher
    {
        private readonly List<ViewMouseEventHandler> mouseMoveHandlers = new List<ViewMouseEventHandler>();

        public RunnerGestureDispatcher()
        {
            Dispatcher.MouseMove += (view, e) => mouseMoveHandlers.LastOrDefault()?.Invoke(view, e);
        }

        public void PushActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler) => Dispatcher.PushActiveContextVerbsHandler(getContextVerbsHandler);
        public void PushActiveShowCursorHandler(ShowCursorHandler showCursorHandler) => Dispatcher.PushActiveShowCursorHandler(showCursorHandler);
        public void PushActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler) => mouseMoveHandlers.Add(mouseMoveInViewHandler);
        public void PushActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler) => Dispatcher.PushActiveMouseDownHandler(mouseDownHandler);
        public void PushActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler) => Dispatcher.PushActiveMouseUpHandler(mouseUpHandler);
        public void RedisplayCursor() => Dispatcher.RedisplayCursor();
        public void RemoveActiveContextVerbsHandler(GetContextVerbsHandler getContextVerbsHandler) => Dispatcher.RemoveActiveContextVerbsHandler(getContextVerbsHandler);
        public void RemoveActiveShowCursorHandler(ShowCursorHandler showCursorHandler) => Dispatcher.RemoveActiveShowCursorHandler(showCursorHandler);
        public void RemoveActiveMouseMoveHandler(ViewMouseEventHandler mouseMoveInViewHandler) => mouseMoveHandlers.Remove(mouseMoveInViewHandler);
        public void RemoveActiveMouseDownHandler(ViewMouseEventHandler mouseDownHandler) => Dispatcher.RemoveActiveMouseDownHandler(mouseDownHandler);
        public void RemoveActiveMouseUpHandler(ViewMouseEventHandler mouseUpHandler) => Dispatcher.RemoveActiveMouseUpHandler(mouseUpHandler);

        public void PushActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void PushActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void PushActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void PushActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
        public void PushActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
        public void PushActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler) { }
        public void RemoveActiveDigitizerUpHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void RemoveActiveDigitizerDownHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void RemoveActiveDigitizerStreamingHandler(ViewDigitizerLocationEventHandler viewDigitizerLocationEventHandler) { }
        public void RemoveActiveDigitizerRawUpHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
        public void RemoveActiveDigitizerRawStreamingHandler(DigitizerRawEventHandler digitizerRawEventHandler) { }
        public void RemoveActiveShowDigitizerCursorHandler(ShowCursorHandler showCursorHandler) { }

        public void PushVisibleCursor(ICursor show) => Dispatcher.PushVisibleCursor(show);

        public event ViewMouseEventHandler MouseMove
        {
            add => Dispatcher.MouseMove += value;
            remove => Dispatcher.MouseMove -= value;
        }

        /// <summary>The host stand-in's views tell no mouse leaving.</summary>
        public event ViewEventHandler MouseLeave { add { } remove { } }

        public event ViewMouseEventHandler MouseDown
        {
            add => Dispatcher.MouseDown += value;
            remove => Dispatcher.MouseDown -= value;
        }
    }
}
