using System;
using Brimeto.Vce.Graphics;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Support anchor point input.
    /// ISnapAnchorPointForm Implements this interface.
    /// </summary>
    public interface ISupportAnchorPointInput
    {
        /// <summary>
        /// Gets or sets a value indicating whether OnlyAllowCursorInAnchorPointView.
        /// </summary>
        bool OnlyAllowCursorInAnchorPointView { get; set; }

        /// <summary>
        /// Gets IObservable of Cursor in Digitizer event. Implement this interface by create a Subject of ISimpleCursor[]
        /// and do OnNext() for all cursor when this interface gets it.
        /// </summary>
        IObservable<ISimpleCursor[]> CursorComponentsObservable { get; }
    }
}
