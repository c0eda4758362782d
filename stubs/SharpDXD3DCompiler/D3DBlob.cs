// Stand-in for SharpDX.D3DCompiler: the system compiler's result buffer (an ID3DBlob COM object).
using System;
using System.Runtime.InteropServices;

namespace SharpDX.D3DCompiler
{
    [ComImport]
    [Guid("8BA5FB08-5195-40e2-AC58-0D989C3A0102")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface D3DBlob
    {
        [PreserveSig]
        IntPtr GetBufferPointer();

        [PreserveSig]
        UIntPtr GetBufferSize();
    }
}
