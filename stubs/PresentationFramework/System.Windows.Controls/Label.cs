// Run-time stand-in for System.Windows.Controls.Label of WPF's PresentationFramework (Mono has none): a label, only so that classes deriving from it or holding it load.
namespace System.Windows.Controls
{
    public class Label
    {
    }
}
