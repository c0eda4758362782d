// Run-time stand-in for System.Windows.Controls.ListBox of WPF's PresentationFramework (Mono has none): a list box, only so that classes deriving from it or holding it load.
namespace System.Windows.Controls
{
    public class ListBox
    {
    }
}
