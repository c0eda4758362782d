using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// If a UiCommandWrapper's UICmd or WrappedCmd implements this interface,
	/// then SDK's new MouseInViewEventHandler function will call these related function.
	/// </summary>
	public interface ISupportMouseInput
    {
        /// <summary>
        /// Get Context Menu Items
        /// </summary>
        /// <param name="hostProject">View</param>
        /// <param name="clickposition">Click Position</param>
        /// <param name="selection">Selection set</param>
        /// <returns>Menu Item Controller</returns>
        IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection);

        /// <summary>
        /// Mouse Up In View
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="e"></param>
        void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e);
        /// <summary>
        /// Raw digitizer events carry a plain sender, while the located events below pass the view
        /// the digitizer is in.
        /// </summary>
        void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e);
        void DigitizerRawUp(object sender, DigitizerRawEventArgs e);
        void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e);
        void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e);
        void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e);
    }
}
