// Stand-in (run time only, Mono has no WPF) for System.Windows.MessageBoxButton of WPF: the buttons of a message box.
namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4,
    }
}
