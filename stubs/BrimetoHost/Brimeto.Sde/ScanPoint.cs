// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a scan point; the shared container carries a position to and from native calls.
using System.Windows.Media.Media3D;

namespace Brimeto.Sde
{
    public class ScanPoint : HandleObject
    {
        /// <summary>One shared point that native calls read a position from or write it into.</summary>
        public static readonly ScanPoint container = new ScanPoint();

        public ScanPoint()
        {
            Register();
        }

        public Point3D Coordinates { get; set; }

        protected override void Delete()
        {
            opaque = default(SdeOpaquePtr);
        }
    }
}
