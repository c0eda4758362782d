// Run-time stand-in for System.Windows.Input.KeyEventArgs of WPF's PresentationCore (Mono has none): only so that windows overriding their key handler load.
namespace System.Windows.Input
{
    public class KeyEventArgs : EventArgs
    {
    }
}
