// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): engine-wide settings; GfxDispatcher is the graphics thread's dispatcher, null when no viewer runs.
using System.Windows.Threading;

namespace Brimeto.Sde
{
    public static class Library
    {
        public static Dispatcher GfxDispatcher { get; set; }
    }
}
