// Stand-in for Brimeto.Sde.FilterByFence of the host application's SDK: an engine filter that keeps the points inside (or outside) a fence seen by a camera.
namespace Brimeto.Sde
{
    public class FilterByFence
    {
    }
}
