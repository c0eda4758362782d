using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This event handler is used when view need streaming into control.
    /// </summary>
    /// <param name="relatedView">IViewSupportsCursor.</param>
    /// <param name="e">DigitizerLocationEventArgs.</param>
    public delegate void ViewDigitizerLocationEventHandler(IViewSupportsCursor relatedView,
        DigitizerLocationEventArgs e);
}
