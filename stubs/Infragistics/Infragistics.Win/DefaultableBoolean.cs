// Stand-in for Infragistics.Win.DefaultableBoolean of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False,
    }
}
