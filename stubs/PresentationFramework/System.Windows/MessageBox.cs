// Stand-in (run time only, Mono has no WPF) for System.Windows.MessageBox of WPF: shows nothing modal (runs are unattended),
// writes the message to standard error and answers OK where it is the only button, else the answer that goes no further.
namespace System.Windows
{
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.Error.WriteLine(caption + ": " + messageBoxText);
            switch (button)
            {
                case MessageBoxButton.OK: return MessageBoxResult.OK;
                case MessageBoxButton.YesNo: return MessageBoxResult.No;
                default: return MessageBoxResult.Cancel;
            }
        }
    }
}
