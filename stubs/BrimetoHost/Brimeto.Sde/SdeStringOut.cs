// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a string returned by the native engine in a fixed buffer.
using System.Runtime.InteropServices;

namespace Brimeto.Sde
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SdeStringOut
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public char[] str;
    }
}
