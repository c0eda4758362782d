// Stand-in for the host's WPF command-panel helper (Brimeto.Vce.UI.Wpf.Extensions): it puts a command's WPF view, bound to
// its view model, into the WinForms panel the host shows for the command.
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Wpf.Extensions
{
    public static class WpfCommandUIExtensions
    {
        /// <summary>The command's panel: the view, with the view model as its data context, filling a panel named after the command.</summary>
        public static ContainerControl ToCommandUI(this System.Windows.FrameworkElement view, ICommand command, object viewModel)
        {
            view.DataContext = viewModel;
            var panel = new ContainerControl { Name = command.Key, Text = command.Caption };
            panel.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = view });
            return panel;
        }
    }
}
