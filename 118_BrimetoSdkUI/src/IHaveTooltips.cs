using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// An API for commands to implement to allow the command bar to display optional tooltips.
    /// </summary>
    public interface IHaveTooltips
    {
        /// <summary>
        /// This method will be called by the command bar upon init and again whenever the dynamic tooltips changed event is fired.
        /// </summary>
        /// <param name="toolTipSize">The tooltip size.</param>
        /// <returns>A function with an argument of ICommandControlsService which will return a IUIElementAdapter tooltip of the specified (or default) size or null if the command should opt out of the override of the current tool tip. </returns>
        Func<ICommandControlsService, IUIElementAdapter> GetContentFunc(TooltipSize toolTipSize = TooltipSize.Full);
    }
}
