using Bentley.UI.Controls.WinForms;

namespace Bentley.DgnPlatform
    {
    ///<summary>
    /// Represents a class that creates modelsPanel.
    ///</summary>
    /// <hidden />
    class ModelPanelFactory : IDgnViewSubPanelFactory
        {
        /// <summary>
        /// Builds the Models tab for the given view.
        /// </summary>
        unsafe public virtual ISubPanel CreateSubPanel(IndexedViewport* viewport)
            {
            return new ModelPanel(viewport);
            }
        }
    }
