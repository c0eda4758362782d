using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Provides a more optimal analog to the 'Children' property for a UI Element that has only one.
    /// </summary>
    public interface IHaveContent
    {
        /// <summary>
        /// The single child; it is replaced through UpdateContent.
        /// </summary>
        IUIElementAdapter Content { get; }

        /// <summary>
        /// Builds the new content from the controls service and returns it.
        /// </summary>
        IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc);
    }
}
