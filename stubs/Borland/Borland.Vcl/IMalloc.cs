// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ActiveX unit): the Windows COM IMalloc interface, in its vtable order.
using System;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    [ComImport, Guid("00000002-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMalloc
    {
        [PreserveSig] IntPtr Alloc(UIntPtr cb);
        [PreserveSig] IntPtr Realloc(IntPtr pv, UIntPtr cb);
        [PreserveSig] void Free(IntPtr pv);
        [PreserveSig] UIntPtr GetSize(IntPtr pv);
        [PreserveSig] int DidAlloc(IntPtr pv);
        [PreserveSig] void HeapMinimize();
    }
}
