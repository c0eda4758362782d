/*
 * Event data for SubItemEndEditing. It adds the text to store in the cell and a cancel flag to the
 * row and column from SubItemEventArgs. Both values can be set, and EndEditing reads them back
 * after raising the event, so a handler can rewrite the text or stop it from being stored.
 */
using System;
using System.Windows.Forms;

namespace Bentley.Markup
    {
    //=======================================================================================
    //! This class provides additional info about a sub-item event.
    // @bsiclass
    //=======================================================================================
    public class SubItemEndEditingEventArgs : SubItemEventArgs
        {
        private String m_text = String.Empty;
        /// <summary>
        /// The initial true is always overwritten by the constructor; EndEditing passes the inverse
        /// of its AcceptChanges argument.
        /// </summary>
        private bool m_cancel = true;

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, String display, bool cancel)
            : base(item, subItem)
            {
            m_text = display;
            m_cancel = cancel;
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public String DisplayText
            {
            get { return m_text; }
            // A value set here by a handler replaces the text that EndEditing writes into the
            // subitem.
            set { m_text = value; }
            }

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public bool Cancel
            {
            get { return m_cancel; }
            // Setting true here keeps the cell's existing text.
            set { m_cancel = value; }
            }
        }
    }
