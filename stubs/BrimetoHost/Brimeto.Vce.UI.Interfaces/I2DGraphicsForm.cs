// Stand-in for the host's 2-D graphics view window (Brimeto.Vce.UI.Interfaces): a window showing a plan view.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface I2DGraphicsForm
    {
        Brimeto.Vce.UI.HoopsControls.HoopsPlanView Viewing { get; }
    }
}
