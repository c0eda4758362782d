// Stand-in for Brimeto.Vce.UI.Controls.HoopsViewBase of the host application: the base of its graphics views, here only the
// token that keeps the views' mouse input off while it lives.
using System;
using System.Threading;

namespace Brimeto.Vce.UI.Controls
{
    public class HoopsViewBase
    {
        private static int mouseInputDisableCount;

        /// <summary>Whether a token keeps the views' mouse input off.</summary>
        public static bool MouseInputDisabled => Volatile.Read(ref mouseInputDisableCount) > 0;

        public static IDisposable GetMouseInputDisableToken()
        {
            Interlocked.Increment(ref mouseInputDisableCount);
            return new Token();
        }

        private sealed class Token : IDisposable
        {
            private int disposed;

            public void Dispose()
            {
                if (Interlocked.Exchange(ref disposed, 1) == 0)
                    Interlocked.Decrement(ref mouseInputDisableCount);
            }
        }
            /// <summary>The view's size on screen, in pixels.</summary>
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;

        /// <summary>The world-to-screen transform of the view.</summary>
        public Brimeto.Vce.Geometry.Matrix4D WorldToScreen { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

        public Brimeto.Vce.Geometry.Point3D TransformWorldToScreen(Brimeto.Vce.Geometry.Point3D world)
            => System.Linq.Enumerable.First(WorldToScreen.TransformPoints(new[] { world }));
    }
}
