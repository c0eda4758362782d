// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the opaque handle of a native engine object, passed by value to native calls.
using System.Runtime.InteropServices;

namespace Brimeto.Sde
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SdeOpaquePtr
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] _;

        public bool IsNull => _ == null || System.Array.TrueForAll(_, b => b == 0);
    }
}
