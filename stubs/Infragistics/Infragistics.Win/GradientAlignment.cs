// Stand-in for Infragistics.Win.GradientAlignment of the Infragistics WinForms controls: what a gradient background is laid over.
namespace Infragistics.Win
{
    public enum GradientAlignment
    {
        Default,
        Element,
        Client,
        Form,
        Container,
    }
}
