// Stand-in (run time only, Mono has no WPF) for System.Windows.MessageBoxResult of WPF: the answer to a message box.
namespace System.Windows
{
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
    }
}
