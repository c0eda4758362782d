using System;

namespace Bentley.Markup
    {
    //======================================================================================
    //! Controller for a MarkupManager
    // @bsiclass
    //======================================================================================
    public abstract class MarkupManagerController
        {
        //---------------------------------------------------------------------------------------------
        //! Refresh a MarkupManager. Autmatically calls
        //! OnRefreshControls when the active operation has
        //! comleted.
        //---------------------------------------------------------------------------------------------
        public void Refresh ()
            {
            // This is the public entry point. Subclasses change refresh behaviour by overriding
            // OnRefresh, not this method.
            this.OnRefresh ();
            }

        //---------------------------------------------------------------------------------------------
        //! Event that calls a UI Forms API on the Markup Manager's
        //! UI thread to refresh all controls and views. This is
        //! called after an operation has completed, such as a
        //! "Create Markups" operation or a "Harvest Markups"
        //! operation.
        //---------------------------------------------------------------------------------------------
        protected virtual void OnRefresh()
            {
            // RefreshControls is private, so only this class can attach handlers. The null check
            // lets a refresh run with none attached.
            if (null != RefreshControls)
                RefreshControls (this, EventArgs.Empty);
            }
        /// <summary>
        /// MarkupManagerController Constructor
        /// </summary>
        protected MarkupManagerController ()
            {
            }

        //---------------------------------------------------------------------------------------------
        //! (Internal method) Event that calls a UI Forms API on
        //! the Markup Manager's UI thread to refresh all
        //! controls and views. This is called after an
        //! operation has completed, such as a "Create
        //! Markups" operation or a "Harvest Markups"
        //! operation.
        //---------------------------------------------------------------------------------------------
        private event System.EventHandler RefreshControls;
        }
    }
