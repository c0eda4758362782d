// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay of the host application's graphics engine: plain; the
// stand-in draws no views, so it only counts the redraws the views are asked for.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public static class HoopsDisplay
    {
        /// <summary>How many times the views were asked to redraw.</summary>
        public static int UpdateCount { get; private set; }

        /// <summary>Redraws the views after the scan points picked (or clipped) changed.</summary>
        public static void UpdateViewsForSdePick(bool force, bool modelSelected) => UpdateCount++;

        /// <summary>Redraws the views after the point cloud rendering settings changed.</summary>
        public static void UpdateViewsForSdeRenderingChange() => UpdateCount++;
            /// <summary>How many pause tokens are alive.</summary>
        public static int PauseCount { get; private set; }

        private sealed class PauseToken : System.IDisposable
        {
            private bool disposed;
            public PauseToken() { PauseCount++; }
            public void Dispose() { if (!disposed) { disposed = true; PauseCount--; } }
        }

        /// <summary>Pauses the scan data drawing of the views until the tokens are disposed.</summary>
        public static System.Collections.Generic.List<System.IDisposable> GetAllSdePauseTokens()
            => new System.Collections.Generic.List<System.IDisposable> { new PauseToken() };

        /// <summary>Pauses the world view's graphics cache until the token is disposed.</summary>
        public static System.IDisposable GetWorldViewPauseGraphicsCacheToken(Brimeto.Vce.Interfaces.Client.IProject project) => new PauseToken();
    
        /// <summary>Holds (1) or lets go (0) the views' graphics cache updates while a long task runs.</summary>
        public static void UpdateViewsForPauseCache(int pause) => PauseCount += pause > 0 ? 1 : (PauseCount > 0 ? -1 : 0);

        /// <summary>Whether graphics errors are shown to the user.</summary>
        public static bool ShowHoopsError { get; set; } = true;
}
}
