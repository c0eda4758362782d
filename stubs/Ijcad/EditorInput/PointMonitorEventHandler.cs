// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PointMonitorEventHandler.
namespace Itjp.Ijcad.EditorInput
{
    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);
}
