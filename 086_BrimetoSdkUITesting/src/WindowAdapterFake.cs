/*
 * Test double for a window adapter. ShowDialog returns true at once and ignores its arguments,
 * Close neither acts nor invokes OnClosing or OnClosed, and the callbacks, title and icon are only
 * stored.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class WindowAdapterFake : UIElementAdapterFake, IWindowAdapter, IHandleLoadedAndUnloaded
    {
        public bool? ShowDialog(bool modal = true, Func<(int, int, int, int), (int left, int top, int width, int height, int maxWidth, int maxHeight)> setWindowLocationFunc = null)
        {
            return true;
        }

        public void Close()
        { }

        public Func<bool> OnClosing { get; set; }
        public Action OnClosed { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
    }
}
