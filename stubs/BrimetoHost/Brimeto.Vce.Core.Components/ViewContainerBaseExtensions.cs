// Stand-in for the host application's SDK: ViewContainerBase.PauseGraphicsCache under the name of its argument some callers use
// (myPauseGraphics); it pauses or resumes the container's graphics cache as PauseGraphicsCache(pause) does.
namespace Brimeto.Vce.Core.Components
{
    public static class ViewContainerBaseExtensions
    {
        public static void PauseGraphicsCache(this ViewContainerBase container, bool myPauseGraphics) => container.PauseGraphicsCache(pause: myPauseGraphics);
    }
}
