using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Graphics Bag control base for Hoops.
    /// </summary>
    public interface IGraphicsBagControlAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, Vce.Graphics.IGraphicsBagControl
    {
        /// <summary>
        /// Creates the main panel of the HOOPS VCE components.
        /// </summary>
        void CreateHoopsPanelView(IProject project);
    }
}
