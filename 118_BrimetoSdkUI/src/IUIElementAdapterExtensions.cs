using Brimeto.Sdk.UI.Utilities;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UserInterfaces.Services;
using Brimeto.Sdk.UserInterfaces.UiAdapters;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class was created so that we would have methods like GetXxxx, SetXxxx
    /// that work similar to the get and set accessors of a property, but we're not 
    /// allowed defining properties in interfaces, so we define extension methods like this instead.
    /// </summary>
    public static class IUIElementAdapterExtensions
    {
        /// <summary>
        /// Sets the tool tip. This will get called 
        /// either if the UI element isn't in the XML file, and the value is 
        /// coming straight from the client's tool tip, 
        /// or if the element is in the XML file, and the user is overriding 
        /// the value of the XML file in ribbon popups file.
        /// </summary>
        /// <param name="adapter">The adapter.</param>
        /// <param name="tooltipText">The tooltip text.</param>
        public static void SetToolTip(this IUIElementAdapter adapter, string tooltipText)
        {
            adapter.ToolTipFunc = (cmdSvc) => cmdSvc.CreateTextBlock(tooltipText);
        }
    }
}
