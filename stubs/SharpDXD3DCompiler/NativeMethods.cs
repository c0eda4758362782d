// Stand-in for SharpDX.D3DCompiler: the system compiler's entry point.
using System;
using System.Runtime.InteropServices;

namespace SharpDX.D3DCompiler
{
    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct Define
        {
            public IntPtr Name;
            public IntPtr Definition;
        }

        [DllImport("d3dcompiler_47.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern int D3DCompile(byte[] srcData, UIntPtr srcDataSize, string sourceName, Define[] defines, IntPtr include,
            [MarshalAs(UnmanagedType.LPStr)] string entryPoint, [MarshalAs(UnmanagedType.LPStr)] string target, int flags1, int flags2,
            out D3DBlob code, out D3DBlob errorMessages);
    }
}
