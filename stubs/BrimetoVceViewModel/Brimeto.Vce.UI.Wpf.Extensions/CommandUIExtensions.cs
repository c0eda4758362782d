// Stand-in for Brimeto.Vce.UI.Wpf.Extensions.CommandUIExtensions of the host application: shows a WPF view, bound to
// its view model, as a command's panel (a WinForms command panel hosting the view).
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Brimeto.Vce.UI.Wpf.Extensions
{
    public static class CommandUIExtensions
    {
        public static ContainerControl ToCommandUI(this System.Windows.Controls.UserControl view, Brimeto.Vce.UI.Interfaces.ICommand command, object viewModel)
        {
            view.DataContext = viewModel;
            var panel = new Brimeto.Vce.UI.BaseCommands.CommandUI(command);
            panel.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = view });
            return panel;
        }
    }
}
