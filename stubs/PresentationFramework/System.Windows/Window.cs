// Run-time stand-in for System.Windows.Window of WPF's PresentationFramework (Mono has none): a window, only so that classes deriving from it or holding it load.
namespace System.Windows
{
    public class Window
    {
        protected virtual void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
        }
    }
}
