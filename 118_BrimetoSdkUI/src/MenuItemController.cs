using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Generic data source for a menu item that is consumed by <see cref="IMenuItemAdapter"/>.
    /// </summary>
    /// <remarks>
    /// Implementers can be consumed by user-interface plugins.
    /// </remarks>
    public class MenuItemController : IMenuItemController
    {
        private bool mIsRecentCommandItem;
        private readonly object mTag;
        private readonly string mText;
        private bool mEnabled = true;
        private EventHandler mOnClickHandler;
        /// <summary>
        /// Starts as an empty list, never null, so callers can add sub-entries without creating it.
        /// </summary>
        private List<IMenuItemController> mMenuItems = new List<IMenuItemController>();

        /// <summary>
        /// Recent command item designation.
        /// </summary>
        public bool IsRecentCommandItem
        {
            get => mIsRecentCommandItem;
            private set => mIsRecentCommandItem = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuItemController"/> class.
        /// </summary>
        /// <param name="text">Display text of the menu item.</param>
        /// <param name="onClickHandler">Handler that reacts to the item being clicked (selected).</param>
        /// <param name="enabled">Determines if the item is displayed as enabled (available to be clicked and to trigger the handler).</param>
        /// <param name="tag">An optional object to identify the menu item instance.</param>
        public MenuItemController(string text, EventHandler onClickHandler, bool enabled = true, object tag = null)
        {
            mText = text;
            // Assigned through the property; null is allowed and leaves the item with no click
            // action.
            OnClickHandler = onClickHandler;
            Enabled = enabled;
            this.mTag = tag;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuItemController"/> class identifying
        /// itself as a submenu item.
        /// </summary>
        /// <param name="caption">Text of the submenu item</param>
        public MenuItemController(string caption)
        {
            mText = caption;
            // A submenu caption starts disabled and with no handler, so picking it triggers
            // nothing; only its entries in MenuItems act.
            Enabled = false;
        }

        /// <summary>
        /// Creates a new menu item controller instance that is flagged (identified) as a recent command item.
        /// </summary>
        /// <remarks>
        /// Consumers may choose to react to this special type of menu items, for example:
        /// - Not storing the item in the list of recent commands.
        /// - Rendering the item differently so that it is obvious to users that the item has not been invoked
        ///   from the main menu.
        /// </remarks>
        /// <param name="caption">Text of the menu item.</param>
        public static MenuItemController CreateRecentCommand(string caption)
        {
            // Built on the submenu constructor, so a recent command item starts disabled with no
            // handler until the caller sets OnClickHandler and Enabled.
            return new MenuItemController(caption) { IsRecentCommandItem = true };
        }

        /// <summary>
        /// An optional object to identify the menu item instance.
        /// </summary>
        public Object Tag { get => mTag; }

        /// <summary>
        /// Display text for the menu item.
        /// </summary>
        public string Text { get => mText; }

        /// <summary>
        /// Determines if the item is displayed as enabled (available to be clicked and to trigger the handler).
        /// </summary>
        public bool Enabled { get => mEnabled; set => mEnabled = value; }

        /// <summary>
        /// Handler that reacts to the item being clicked (selected).
        /// </summary>
        public EventHandler OnClickHandler { get => mOnClickHandler; set => mOnClickHandler = value; }

        /// <summary>
        /// Collection of controllers, each representing a submenu menu item.
        /// </summary>
        public List<IMenuItemController> MenuItems { get => mMenuItems; private set => mMenuItems = value; }

        /// <summary>
        /// Configures an IMenuItemAdapter with this data source.
        /// </summary>
        public void SetMenuItem(IMenuItemAdapter menuItemAdapter)
        {
            menuItemAdapter.DisplayName = Text;
            // The adapter gets a closure over this controller, not the handler itself, so a
            // handler assigned or replaced after this call is still the one invoked on click.
            menuItemAdapter.OnClickedAction = () => { OnClicked(); };
            // Enabled is copied once; changing it later does not reach an adapter already
            // configured until SetMenuItem runs again.
            menuItemAdapter.IsEnabled = Enabled;
            menuItemAdapter.Tag = Tag;
        }

        private void OnClicked()
        {
            // A null handler makes a click do nothing; the sender is always this controller, so a
            // shared handler can read its Tag or Text.
            OnClickHandler?.Invoke(this, new EventArgs());
        }
    }
}
