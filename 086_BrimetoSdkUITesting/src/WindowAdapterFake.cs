using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class WindowAdapterFake : UIElementAdapterFake, IWindowAdapter, IHandleLoadedAndUnloaded
    {
        /// <summary>
        /// Always reports acceptance and never calls the location callback, regardless of modal.
        /// </summary>
        public bool? ShowDialog(bool modal = true, Func<(int originalX, int originalY, int width, int height), (int x, int y, int width, int height, int offsetX, int offsetY)> setWindowLocationFunc = null)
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
