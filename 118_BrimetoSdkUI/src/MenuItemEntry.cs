using System;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The type used by the cursor to display as a tool tip or if there are many items as context menu
    /// </summary>
    class MenuItemEntry : IMenuItemController, IComparable
    {
        private uint m_EntitySerial;
        private int m_EntityTypeHash;
        private readonly EventHandler m_OnClickedAction;
        private string m_DisplayString;
        private bool m_Enabled = true;
        private bool m_Checked = false;

        /// Constructor
        /// 
        /// <param name="str">the string to be displayed</param>
        /// <param name="type">the type whose hashvalue groups the entries</param>
        /// <param name="serial">the associated item's serial number</param>
        /// <param name="onClickHandler">the delegate called when the user selects this item</param>
        public MenuItemEntry(string str, Type type, uint serial, EventHandler onClickHandler)
        {
            m_EntitySerial = serial;
            m_EntityTypeHash = type.GetHashCode();
            m_DisplayString = str;
            m_OnClickedAction = onClickHandler;
        }

        public uint EntitySerial
        {
            get { return m_EntitySerial; }
        }
        
        public int EntityTypeHash
        {
            get { return m_EntityTypeHash; }
        }

        public int CompareTo(object obj)
        {
            // sort by type, then by text
            var other = (MenuItemEntry)obj;
            var compareTo = m_EntityTypeHash - other.m_EntityTypeHash;
            if (compareTo == 0)
            {
                compareTo = Text.CompareTo(other.Text);
            }
            return compareTo;
        }

        public string Text
        {
            get
            {
                return m_DisplayString;
            }

            set
            {
                m_DisplayString = value;
            }
        }

        public void SetMenuItem(IMenuItemAdapter menuItemAdapter)
        {
            menuItemAdapter.DisplayName = Text;
            menuItemAdapter.Checked = Checked;
            menuItemAdapter.IsEnabled = Enabled;
            menuItemAdapter.OnClickedAction = ClickNotifyHandler;
        }

        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }

            set
            {
                m_Enabled = value;
            }
        }

        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
            }
        }

        // this is called to notify the caller that the user has selected this item
        void ClickNotifyHandler()
        {
            m_OnClickedAction(this, new EventArgs());
        }
    }
}
