// Stand-in for Infragistics.Win.FontData of the Infragistics WinForms controls: the font settings of an appearance, which
// the forms' designer code fills from their resources (no member of it is read).
namespace Infragistics.Win
{
    public class FontData
    {
    }
}
