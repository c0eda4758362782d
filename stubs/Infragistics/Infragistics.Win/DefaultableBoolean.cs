// Stand-in for Infragistics.Win.DefaultableBoolean of the Infragistics WinForms controls: a setting that is on, off, or left to its default.
namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}
