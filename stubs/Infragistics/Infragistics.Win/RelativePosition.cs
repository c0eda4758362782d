// Stand-in for Infragistics.Win.RelativePosition of the Infragistics WinForms controls: where a thing goes next to another.
namespace Infragistics.Win
{
    public enum RelativePosition
    {
        Before,
        After,
    }
}
