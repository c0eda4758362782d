using System;
using System.Collections.Generic;
using Action = System.Action;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Platform abstraction of a command view displayed within a window containing a stack of window items.
    /// </summary>
    /// <seealso cref="Brimeto.Sdk.UI.IHaveContent" />
    /// <seealso cref="Brimeto.Sdk.UI.IHaveActionButtons" />
    public interface ICommandView : IHaveContent, IHaveActionButtons
    {
        /// <summary>
        /// Gets or sets the on load action.
        /// </summary>
        Action OnLoadAction { get; set; }
        /// <summary>
        /// Gets or sets the on unload action.
        /// </summary>
        Action OnUnloadAction { get; set; }
        /// <summary>
        /// Closes this instance.
        /// </summary>
        void Close();
        /// <summary>
        /// Shows the command view in the window stack.
        /// </summary>
        void ShowInStack();
        /// <summary>
        /// Shows the specified command view in a dialog.
        /// </summary>
        /// <param name="modal">if set to <c>true</c> [modal].</param>
        /// <param name="setSizeAndLocationFunc">The set size and location function that returns a tuple with left, top, width, height, minimumWidth, and minimumHeight.</param>
        /// <param name="ownerViewGuid">The owner view unique identifier.</param>
        bool? ShowDialog(bool modal = true, Func<(int, int, int, int), (int, int, int, int, int, int)> setSizeAndLocationFunc = null, Guid ownerViewGuid = default);
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// Gets all of the command tools associated with the window.
        /// </summary>
        IDictionary<string, ICommandTool> CommandTools { get; }
    }
}
