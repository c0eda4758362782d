using System.Windows.Forms;

using Bentley.DgnPlatform;
using Bentley.MstnPlatformNET;
using Bentley.UI.Controls.WinForms;

namespace Bentley.DgnPlatform
    {
    /// <summary>
    /// The interface is declared unsafe, so members such as CreateSubPanel can take native pointers
    /// like IndexedViewport* without marking each one.
    /// </summary>
    public unsafe interface IDgnViewSubPanelFactory
        {
        /// <summary>
        /// Create a subpanel for the given viewport.
        /// </summary>
        ISubPanel CreateSubPanel (IndexedViewport* viewport);
        };
    }
