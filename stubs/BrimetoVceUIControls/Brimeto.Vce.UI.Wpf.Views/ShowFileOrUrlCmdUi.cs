// Stand-in for Brimeto.Vce.UI.Wpf.Views.ShowFileOrUrlCmdUi of the host application: the view that shows a file or web page in the host's embedded browser. Plain: no browser here; it shows the address the view model names, and no page posts messages.
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Wpf.Controls;

namespace Brimeto.Vce.UI.Wpf.Views
{
    public class ShowFileOrUrlCmdUi : UserControl
    {
        public ShowFileOrUrlCmdUi(ShowFileOrUrlCmdViewModel viewModel, EventHandler<JavascriptMessageReceivedEventArgs> messageReceived = null)
        {
            DataContext = viewModel;
            var address = new TextBlock();
            address.SetBinding(TextBlock.TextProperty, new Binding(nameof(ShowFileOrUrlCmdViewModel.FileOrWebUrl)));
            Content = address;
        }
    }
}
