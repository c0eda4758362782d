// Stand-in for Infragistics.Win.AppearanceHolder of the Infragistics WinForms controls: holds one appearance (a tool's small or
// large look).
namespace Infragistics.Win
{
    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
