/*
 * Focusable expander fake whose header, content and expanded flag are plain properties.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class ExpanderFake : FocusableUIElementAdapterFake, IExpanderAdapter
    {
        public ExpanderFake(UiElementFocusManager focusManager) : base(focusManager) { }
        public IUIElementAdapter Header { get; set; }
        public IUIElementAdapter Content { get; set; }

        /// <summary>
        /// Replacing content is not simulated, so any call throws NotSupportedException.
        /// </summary>
        public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
        {
            throw new NotSupportedException();
        }

        public bool IsExpanded { get; set; }
    }
}
