using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter for a top-level window.
    /// </summary>
    public interface IWindowAdapter : IHandleLoadedAndUnloaded
    {
        /// <summary>
        /// call this method to show the window and return the result
        /// </summary>
        /// <param name="modal">default is true</param>
        /// <param name="setWindowLocationFunc">Returns new windows location (left, top, width, height, max width, max height)</param>
        /// <returns></returns>
        bool? ShowDialog(bool modal = true, Func<(int, int, int, int), (int left, int top, int width, int height, int maxWidth, int maxHeight)> setWindowLocationFunc = null);
        /// <summary>
        /// Closes the window; OnClosing returns a bool before it closes, and OnClosed runs after.
        /// </summary>
        void Close();
        /// <summary>
        /// Returns a bool when the window is about to close.
        /// </summary>
        Func<bool> OnClosing { get; set; }
        /// <summary>
        /// Runs after the window has closed.
        /// </summary>
        Action OnClosed { get; set; }
        /// <summary>
        /// The text shown in the window's title bar.
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// The icon shown for the window.
        /// </summary>
        string Icon { get; set; }
    }
}
