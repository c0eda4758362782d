// Stand-in for Brimeto.Vce.UI.UIManager.GestureDispatcher of the host application: the host hands mouse gestures in its
// graphic views to the handlers a view or command pushed last. The stand-in keeps the handler stacks; it has no graphic
// view and no cursor of its own, so RedisplayCursor shows the cursor through the active handler only where a view is set.
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.UIManager
{
    public static class GestureDispatcher
    {
        private static readonly List<ShowCursorHandler> showCursorHandlers = new List<ShowCursorHandler>();
        private static readonly List<ViewMouseEventHandler> mouseDownHandlers = new List<ViewMouseEventHandler>();
        private static readonly List<ViewMouseEventHandler> mouseUpHandlers = new List<ViewMouseEventHandler>();

        public static void PushActiveShowCursorHandler(ShowCursorHandler handler) => showCursorHandlers.Add(handler);
        public static void RemoveActiveShowCursorHandler(ShowCursorHandler handler) => showCursorHandlers.Remove(handler);
        public static void PushActiveMouseDownHandler(ViewMouseEventHandler handler) => mouseDownHandlers.Add(handler);
        public static void RemoveActiveMouseDownHandler(ViewMouseEventHandler handler) => mouseDownHandlers.Remove(handler);
        public static void PushActiveMouseUpHandler(ViewMouseEventHandler handler) => mouseUpHandlers.Add(handler);
        public static void RemoveActiveMouseUpHandler(ViewMouseEventHandler handler) => mouseUpHandlers.Remove(handler);

        /// <summary>The view under the mouse, where the host has one (the stand-in has none unless set).</summary>
        public static IViewSupportsCursor ActiveView { get; set; }

        /// <summary>Shows the cursor again through the handler pushed last, in the active view.</summary>
        public static void RedisplayCursor()
        {
            if (ActiveView == null || showCursorHandlers.Count == 0) return;
            showCursorHandlers[showCursorHandlers.Count - 1](new[] { ActiveView }, ActiveView, Point.Empty);
        }
    }
}
