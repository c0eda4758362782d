// Stand-in for Bentley.UI.Controls.Wpf.SelectOnFocusTextBox of the design application's UI library (not available
// here): a text box that selects its whole text when it gets the keyboard focus.
using System.Windows.Controls;
using System.Windows.Input;

namespace Bentley.UI.Controls.Wpf
{
    public class SelectOnFocusTextBox : TextBox
    {
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            SelectAll();
        }
    }
}
