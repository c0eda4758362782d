// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a native engine coordinate triple.
using System.Runtime.InteropServices;

namespace Brimeto.Sde
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SdeXYZ
    {
        public double X;
        public double Y;
        public double Z;
    }
}
