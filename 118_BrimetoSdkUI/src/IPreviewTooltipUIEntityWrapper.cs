/*
 * Extends an entity wrapper with a factory that builds a preview tooltip element for a given size.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public interface IPreviewTooltipUIEntityWrapper : Brimeto.Sdk.Interfaces.UI.IUIEntityWrapper
    {
        Func<ICommandControlsService, TooltipSize, IUIElementAdapter> PreviewTooltipFunc { get; }
    }
}
