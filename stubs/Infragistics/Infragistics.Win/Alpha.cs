// Stand-in for Infragistics.Win.Alpha of the Infragistics WinForms controls: whether a part is drawn see-through.
namespace Infragistics.Win
{
    public enum Alpha
    {
        Default,
        Opaque,
        Transparent,
        UseAlphaLevel
    }
}
