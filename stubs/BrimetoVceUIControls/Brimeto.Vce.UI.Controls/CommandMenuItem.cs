// Stand-in for Brimeto.Vce.UI.Controls.CommandMenuItem of the host application's SDK: a context-menu item that runs a registered command by its key.
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.Controls
{
    public class CommandMenuItem : IMenuItemController
    {
        public CommandMenuItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        /// <summary>The key of the command the item runs.</summary>
        public string Key { get; }

        /// <summary>The item's text ("-" for a separator).</summary>
        public string Text { get; set; }

        public bool Enabled { get; set; } = true;

        /// <summary>The item of the command of that key, titled by its key.</summary>
        public static CommandMenuItem CreateItem(string key) => new CommandMenuItem(key, key);

        /// <summary>Runs the command through the host's command processor.</summary>
        public void Execute() => BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Key);
    }
}
