// Stand-in for Infragistics.Win.Alpha of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win
{
    public enum Alpha
    {
        Default,
        Opaque,
        Transparent,
        UseAlphaLevel,
    }
}
