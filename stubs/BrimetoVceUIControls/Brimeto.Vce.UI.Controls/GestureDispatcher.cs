// Stand-in for Brimeto.Vce.UI.Controls.GestureDispatcher of the host application: the static front of the host's gesture
// dispatcher. Handlers pushed last are the active ones; the host's views (here none) ask for the active handler of each kind.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls
{
    public static class GestureDispatcher
    {
        private static readonly List<ViewMouseEventHandler> mouseDownHandlers = new List<ViewMouseEventHandler>();
        private static readonly List<ViewMouseEventHandler> mouseUpHandlers = new List<ViewMouseEventHandler>();
        private static readonly List<ShowCursorHandler> showCursorHandlers = new List<ShowCursorHandler>();
        private static readonly List<GetContextVerbsHandler> contextVerbsHandlers = new List<GetContextVerbsHandler>();

        /// <summary>Raised when a command asks for the cursor to be drawn again (the host's views draw it with the active handler).</summary>
        public static event System.EventHandler CursorRedisplayRequested;

        public static ViewMouseEventHandler ActiveMouseDownHandler => mouseDownHandlers.LastOrDefault();
        public static ViewMouseEventHandler ActiveMouseUpHandler => mouseUpHandlers.LastOrDefault();
        public static ShowCursorHandler ActiveShowCursorHandler => showCursorHandlers.LastOrDefault();
        public static GetContextVerbsHandler ActiveContextVerbsHandler => contextVerbsHandlers.LastOrDefault();

        public static void PushActiveMouseDownHandler(ViewMouseEventHandler handler) => mouseDownHandlers.Add(handler);
        public static void RemoveActiveMouseDownHandler(ViewMouseEventHandler handler) => mouseDownHandlers.Remove(handler);
        public static void PushActiveMouseUpHandler(ViewMouseEventHandler handler) => mouseUpHandlers.Add(handler);
        public static void RemoveActiveMouseUpHandler(ViewMouseEventHandler handler) => mouseUpHandlers.Remove(handler);
        public static void PushActiveShowCursorHandler(ShowCursorHandler handler) => showCursorHandlers.Add(handler);
        public static void RemoveActiveShowCursorHandler(ShowCursorHandler handler) => showCursorHandlers.Remove(handler);
        public static void PushActiveContextVerbsHandler(GetContextVerbsHandler handler) => contextVerbsHandlers.Add(handler);
        public static void RemoveActiveContextVerbsHandler(GetContextVerbsHandler handler) => contextVerbsHandlers.Remove(handler);

        public static void RedisplayCursor() => CursorRedisplayRequested?.Invoke(null, System.EventArgs.Empty);
    
        /// <summary>Raised when the mouse moves or a button goes down over a view.</summary>
        public static event ViewMouseEventHandler MouseMove;
        public static event ViewMouseEventHandler MouseDown;

        /// <summary>The host's views hand their mouse moves and presses here.</summary>
        public static void OnMouseMove(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter e) => MouseMove?.Invoke(view, e);
        public static void OnMouseDown(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter e) => MouseDown?.Invoke(view, e);

        private static readonly List<ICursor> visibleCursors = new List<ICursor>();

        /// <summary>The cursors made visible in the views, the last one on top.</summary>
        public static IReadOnlyList<ICursor> VisibleCursors => visibleCursors;

        /// <summary>Shows a cursor in the views (the host's views draw it; here it is kept on top of the visible ones).</summary>
        public static void PushVisibleCursor(ICursor cursor)
        {
            if (cursor != null) visibleCursors.Add(cursor);
        }
    }
}
