// Run-time stand-in for System.Windows.Controls.Button of WPF's PresentationFramework (Mono has none): a button, only so that classes deriving from it or holding it load.
namespace System.Windows.Controls
{
    public class Button
    {
    }
}
