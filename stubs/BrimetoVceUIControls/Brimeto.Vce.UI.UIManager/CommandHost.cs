// Stand-in for the host main window's command host (Brimeto.Vce.UI.UIManager): it shows, raises and closes command
// panels. Plain: it keeps which commands are shown, the top one last, and has a shown command show its own panel.
using System.Collections.Generic;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.UIManager
{
    public class CommandHost : CommandPaneFrame, Brimeto.Vce.UI.Interfaces.ICommandHost
    {
        private readonly List<ICommand> shown = new List<ICommand>();

        /// <summary>The commands whose panels are shown, the top one last.</summary>
        public IReadOnlyList<ICommand> ShownCommands => shown;

        public void ShowCommand(ICommand command)
        {
            shown.Remove(command);
            shown.Add(command);
            ((dynamic)command).ShowCommand();
            TopCommandChanged?.Invoke();
        }

        public void BringCommandToTop(ICommand command)
        {
            if (shown.Remove(command))
            {
                shown.Add(command);
                TopCommandChanged?.Invoke();
            }
        }

        public void CloseCommand(ICommand command)
        {
            if (shown.Remove(command))
                TopCommandChanged?.Invoke();
        }

        /// <summary>Raised when another command's panel comes on top (the UI SDK's handler).</summary>
        public event Brimeto.Sdk.UI.TopCommandChanged_Event TopCommandChanged;

        /// <summary>Whether the command's panel is the top one.</summary>
        public bool IsTopCommand(ICommand command) => shown.Count > 0 && ReferenceEquals(shown[shown.Count - 1], command);
    
        /// <summary>The command's tools changed: the panel shows them again (the plain host keeps no toolbar).</summary>
        public void UpdateCommandTools(ICommand command) => UpdatedTools.Add(command);

        /// <summary>The commands whose tools were updated, in order.</summary>
        public List<ICommand> UpdatedTools { get; } = new List<ICommand>();

        /// <summary>The shown command of that key; null when none is shown.</summary>
        public ICommand GetCommand(string key) => System.Linq.Enumerable.LastOrDefault(shown, c => c.Key == key);
    }
}
