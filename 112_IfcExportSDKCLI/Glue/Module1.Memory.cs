// The C++ runtime's allocation routines that the mixed-mode wrappers compiled in (operator new and the
// sized operator delete): blocks for native records come from the process heap and go back to it.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void* AllocateMemory(ulong size)
    {
        return (void*)Marshal.AllocHGlobal(new IntPtr((long)size));
    }

    internal static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }
}
