// Run-time stand-in for System.Windows.Controls.UserControl of WPF's PresentationFramework (Mono has none): a user control, only so that classes deriving from it or holding it load.
namespace System.Windows.Controls
{
    public class UserControl
    {
    }
}
