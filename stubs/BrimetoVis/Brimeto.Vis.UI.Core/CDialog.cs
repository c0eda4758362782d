// Stand-in for the host's Vis SDK: a dialog window of the Vis user interface. It calls OnInitDialog once it is loaded;
// OK and Cancel close it with their result.
using System.Windows;

namespace Brimeto.Vis.UI.Core
{
    public class CDialog : Window
    {
        public CDialog()
        {
            Loaded += (s, e) => OnInitDialog();
        }

        public CDialog(Window oOwner) : this()
        {
            if (oOwner != null && oOwner.IsLoaded)
                Owner = oOwner;
        }

        /// <summary>Shows the dialog modally: true where it closed with OK.</summary>
        public new bool ShowDialog() => base.ShowDialog() == true;

        /// <summary>Closes the dialog once the dispatcher is free (used while it initializes).</summary>
        protected void PostCloseMessage()
        {
            Dispatcher.BeginInvoke(new System.Action(Close));
        }

        protected virtual void OnInitDialog()
        {
        }

        /// <summary>A loaded dialog keeps at least the size it opened with.</summary>
        protected virtual void _OnLoaded(object sender, RoutedEventArgs e)
        {
            MinWidth = ActualWidth;
            MinHeight = ActualHeight;
        }

        protected virtual void _OnButtonOk(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        protected virtual void _OnButtonCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
