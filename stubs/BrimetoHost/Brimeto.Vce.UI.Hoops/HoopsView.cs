// Stand-in for Brimeto.Vce.UI.Hoops.HoopsView of the host application: the host's graphics view window. The parts only
// name it (an alias); a plain user control.
namespace Brimeto.Vce.UI.Hoops
{
    public class HoopsView : System.Windows.Forms.UserControl
    {
    }
}
