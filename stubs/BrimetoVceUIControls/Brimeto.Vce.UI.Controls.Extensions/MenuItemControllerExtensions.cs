// Stand-in for the host application's SDK: turns a menu item controller into a WinForms menu item.
using System.Windows.Forms;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.Controls.Extensions
{
    public static class MenuItemControllerExtensions
    {
        /// <summary>A WinForms menu item of the controller's text and state; a command item runs its command when clicked.</summary>
        public static MenuItem ToWinformMenuItem(this IMenuItemController controller)
        {
            var commandItem = controller as CommandMenuItem;
            var item = new MenuItem(commandItem?.Text ?? controller.ToString()) { Enabled = controller.Enabled };
            if (commandItem != null)
                item.Click += (sender, e) => commandItem.Execute();
            return item;
        }
    }
}
