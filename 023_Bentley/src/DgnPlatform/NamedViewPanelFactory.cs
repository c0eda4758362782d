using Bentley.UI.Controls.WinForms;

namespace Bentley.DgnPlatform
    {
    ///<summary>
    /// Represents a class that creates namedViewPanel.
    ///</summary>
    /// <hidden />
    class NamedViewPanelFactory : IDgnViewSubPanelFactory
        {
        /// <summary>
        /// Builds the Views tab for the given view.
        /// </summary>
        unsafe public virtual ISubPanel CreateSubPanel(IndexedViewport* viewport)
            {
            return new NamedViewPanel(viewport);
            }
        }
    }
